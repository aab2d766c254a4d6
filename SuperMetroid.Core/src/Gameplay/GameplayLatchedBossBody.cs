using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// One boss body's display state as of one rendered frame.
///
/// <para>
/// This is the terminal carrier of the typed boss-show →
/// <see cref="BossBodyLayer.Show"/> →
/// <see cref="IBossBodyDisplay.Showing"/> chain: the body sink reads <see cref="Shown"/> — the exact
/// <see cref="ShownBossBody"/> the layer built when the display was latched — together with
/// <see cref="Body"/> and <see cref="Placement"/>, presenting that same frozen record.
/// No consumer re-derives the shown object from its own rule field or from authored raw placement.
/// </para>
///
/// <para>
/// The latch captures the presentation input once per rendered frame, so the sink never samples
/// mid-frame Gameplay state between two of its own draws.
/// </para>
/// </summary>
public sealed partial record GameplayLatchedBossBody(
    BossBodyLayer Body,
    Position16<RoomPixels>? Placement,
    ShownBossBody Shown)
{
    /// <summary>
    /// Captures one display's facts and exact show result behind the shared
    /// <see cref="IBossBodyDisplay.Showing"/> seam; <c>null</c> when no body is drawn.
    /// </summary>
    internal static GameplayLatchedBossBody? Of(IBossBodyDisplay? display)
    {
        // Showing is read once here, so the layer and placement below come from one sample. A null
        // display and a display with nothing showing both return null.
        var showing = display?.Showing;
        if (showing is not { } shown)
        {
            return null;
        }

        // Show() runs at latch time, so Shown holds the result built for this frame rather than
        // one derived later.
        return new GameplayLatchedBossBody(shown.Layer, shown.Placement, shown.Layer.Show());
    }
}
