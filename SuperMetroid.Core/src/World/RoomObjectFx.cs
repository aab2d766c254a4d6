using System;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

/// <summary>Adapts room-object liquid behavior onto the room's FX overlay state.</summary>
internal sealed partial class RoomObjectFx(RoomFxOverlayState fx, Func<SamusState> samus)
    : IRoomObjectFx, IRoomLiquid, IRoomWaterPhysics
{
    /// <summary>Base liquid surface visible through the Fx overlay.</summary>
    public Spatial.FixedCoordinate? BaseY => fx.BaseY;

    /// <summary>Liquid interpolation target as a terrain vertical block-line index.</summary>
    public int? TargetSurface => fx.TargetSurface;

    /// <inheritdoc />
    public void SetLiquidLevel(int line) => fx.SetLiquidLevel(line);

    /// <inheritdoc />
    public void SetLiquidSpeed(Spatial.SignedEightEight speed) => fx.SetLiquidSpeed(speed);

    /// <inheritdoc />
    public void MoveLiquidAfter(int delay, Spatial.SignedEightEight speed)
        => fx.MoveLiquidAfter(delay, speed);

    /// <inheritdoc />
    public void EndLiquidWaitNextUpdate() => fx.EndLiquidWaitNextUpdate();

    /// <inheritdoc />
    public void HaltLiquid() => fx.HaltLiquid();

    /// <inheritdoc />
    public void EnableWaterPhysics()
    {
        // Water physics is turned on in the overlay before Samus is configured from it, so
        // ConfigureFor sees the enabled overlay.
        fx.EnableWaterPhysics();
        // The delegate is invoked here, so the Samus state current at this call is the one
        // configured.
        samus().LiquidPhysics.ConfigureFor(fx);
    }
}
