/*
 * Maps each intro scene page to the text key that IntroScenePictures appends to "page-" to name
 * its sprite-sheet frame.
 */
namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroScenePageKeys
{
	internal static InstalledKeys<IntroScenePage> Installed { get; } = new(new Dictionary<IntroScenePage, string>
	{
		[IntroScenePage.MotherBrainRoom] = "MotherBrainRoom",
		[IntroScenePage.BabyDiscoveryRoom] = "BabyDiscoveryRoom",
		[IntroScenePage.ScientistDelivery] = "ScientistDelivery",
		[IntroScenePage.ScientistExamination] = "ScientistExamination",
	});
}
