/*
 * Holds one evir body's changing state along with the spit place it owns, and turns a speed into a
 * velocity signed by the current bobbing direction.
 */
namespace SuperMetroid.Core.Enemies.Evir;

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

/// <summary>Per-slot evir body state: spit, movement timer, bobbing direction.</summary>
public sealed partial class EvirBodyState : EvirPartState, IStateGraphNode
{
    /// <remarks>Initialized to the expired timer.</remarks>
    public UpdateCountdown MovementTimer { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    /// The spit place must be non-null and stays fixed for the body's lifetime.
    /// </summary>
    internal EvirBodyState(RoomEnemyPlace spit)
    {
        this.Spit = Ensure.NotNull(spit);
    }

    internal RoomEnemyPlace Spit { get; }

    public VerticalDirection BobbingDirection { get; internal set; }

    internal SignedSixteenSixteen BobbingVelocity(SignedSixteenSixteen speed)
        => TowardDirection.Toward(speed, this.BobbingDirection);
}
