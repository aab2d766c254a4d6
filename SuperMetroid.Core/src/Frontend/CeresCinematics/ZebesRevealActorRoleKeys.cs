/*
 * Maps each Zebes reveal actor role to its string key, which the role's JSON converter reads and
 * writes.
 */
namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal static partial class ZebesRevealActorRoleKeys
{
    /// <summary>
    /// The strings mirror the member names but are separate literals, so renaming a member leaves
    /// its key unchanged.
    /// </summary>
    internal static InstalledKeys<ZebesRevealActorRole> Installed { get; } = new(new Dictionary<ZebesRevealActorRole, string>
    {
        [ZebesRevealActorRole.Planet] = "Planet",
        [ZebesRevealActorRole.StarsUpperLeft] = "StarsUpperLeft",
        [ZebesRevealActorRole.StarsUpperRight] = "StarsUpperRight",
        [ZebesRevealActorRole.StarsLowerLeft] = "StarsLowerLeft",
        [ZebesRevealActorRole.StarsLowerRight] = "StarsLowerRight",
        [ZebesRevealActorRole.Title] = "Title",
        [ZebesRevealActorRole.JapaneseSubtitle] = "JapaneseSubtitle",
    });
}
