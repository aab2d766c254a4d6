/*
 * Turns a ghost fade into a picture shade: the kind of change picks an effect name from a fixed
 * table, and the fade's count of changed steps is passed along with it.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.WreckedShip;

internal static partial class WreckedShipGhostFadeShade
{
    /// <summary>
    /// Each of the four effects has one name, and the table is built once and shared by all calls.
    /// </summary>
    static IdentityTable<WreckedShipGhostFade.Effect, string> EffectNameByChange { get; } =
        new(new Dictionary<WreckedShipGhostFade.Effect, string>
        {
            [WreckedShipGhostFade.Effect.Dark] = "wrecked-ship-ghost-dark",
            [WreckedShipGhostFade.Effect.Brightening] = "wrecked-ship-ghost-brightening",
            [WreckedShipGhostFade.Effect.Materializing] = "wrecked-ship-ghost-materializing",
            [WreckedShipGhostFade.Effect.Vanishing] = "wrecked-ship-ghost-vanishing"
        });

    internal static PictureShade Of(WreckedShipGhostFade fade)
        => new(EffectName(fade.ChangedBy), fade.StepsChanged);

    static string EffectName(WreckedShipGhostFade.Effect change) => EffectNameByChange[change];
}
