/*
 * Pairs each of the three baby poses with the word that names it, and gives the table to
 * InstalledKeys as the title baby's key set.
 */
namespace SuperMetroid.Core.Frontend.Title;

/// <summary>Baby pose words validated against installed graphics.</summary>
internal static partial class TitleBabyPoseKeys
{
    internal static InstalledKeys<TitleBabyPose> Installed { get; } = new(new Dictionary<TitleBabyPose, string>
    {
        [TitleBabyPose.Closed] = "Closed",
        [TitleBabyPose.Middle] = "Middle",
        [TitleBabyPose.Open] = "Open"
    });
}
