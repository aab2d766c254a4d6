/*
 * Turns a laboratory scene into its scene page: Delivery maps to ScientistDelivery and Examination
 * maps to ScientistExamination.
 */
namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroScenePages
{
	private static readonly IdentityTable<IntroLaboratoryScene, IntroScenePage> LaboratoryByScene = new(new Dictionary<IntroLaboratoryScene, IntroScenePage>
	{
		[IntroLaboratoryScene.Delivery] = IntroScenePage.ScientistDelivery,
		[IntroLaboratoryScene.Examination] = IntroScenePage.ScientistExamination,
	});

	internal static IntroScenePage Laboratory(IntroLaboratoryScene scene) => LaboratoryByScene[scene];
}
