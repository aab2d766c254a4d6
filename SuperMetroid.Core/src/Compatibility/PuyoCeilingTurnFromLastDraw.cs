using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Puyo's "ceiling turn from what this update last drew" source: the screen's
/// buffers only change between updates, so what this update leaves visible is the
/// last thing any draw path wrote into them — the status bar (the room's initial
/// load repaints it too) — unless a charge flare drew after that.
/// </summary>
public sealed partial class PuyoCeilingTurnFromLastDraw : IStateGraphNode
{
    // An effect actor's draw only counts when it starts inside the scratch window,
    // which reaches 16 columns left of the view.
    private const int EffectActorWindowLeftMargin = 16;
    private const int EffectActorWindowWidth = 288;
    private const int EffectActorWindowHeight = 272;

    /// <summary>
    /// Both flags start true, so the enemy turns back before anything has drawn.
    /// </summary>
    [StateGraph]
    private bool _lastDrawnWasHudOrRoomLoad = true;

    [StateGraph]
    private bool _chargeFlareDrawnSinceHudRedraw = true;

    /// <summary>
    /// True while the last draw was the status bar or a room load, or while a charge
    /// flare has drawn since the status bar's last redraw.
    /// </summary>
    public bool TurnsBack => _lastDrawnWasHudOrRoomLoad || _chargeFlareDrawnSinceHudRedraw;

    public void HudRedrawn()
    {
        _lastDrawnWasHudOrRoomLoad = true;
        // Only a status bar redraw clears the flare flag. Enemy and effect draws leave it as it
        // is.
        _chargeFlareDrawnSinceHudRedraw = false;
    }

    public void EnemyDrawn() => _lastDrawnWasHudOrRoomLoad = false;

    /// <summary>
    /// A gated effect actor's draw, counted only when its view-local position falls
    /// inside the scratch window.
    /// </summary>
    public void EffectActorDrawn(int fromViewLeft, int fromViewTop)
    {
        // Shifts the column so the window starts 16 columns left of the view. A fromViewLeft of
        // -16 counts, -17 does not, and 271 is the last column counted.
        var windowColumn = fromViewLeft + EffectActorWindowLeftMargin;
        if (windowColumn < 0 || windowColumn >= EffectActorWindowWidth ||
            fromViewTop < 0 || fromViewTop >= EffectActorWindowHeight)
        {
            return;
        }

        _lastDrawnWasHudOrRoomLoad = false;
    }

    public void ChargeFlareDrawn() => _chargeFlareDrawnSinceHudRedraw = true;
}
