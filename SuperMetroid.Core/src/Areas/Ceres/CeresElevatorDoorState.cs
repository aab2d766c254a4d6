/*
 * Holds a Ceres elevator door's phase, its rumble and explosion-wait countdowns, and its position
 * in a cycling list of explosion offsets.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

[StateGraph]
internal sealed partial class CeresElevatorDoorState : IStateGraphNode
{
    public CeresElevatorDoorPhase Phase { get; internal set; }
    public UpdateCountdown Rumble { get; internal set; } = UpdateCountdown.Ended();

    public UpdateCountdown ExplosionWait { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Begins at the start of ExplosionOffsets, just as both countdowns begin already ended.
    /// </summary>
    internal CyclingSequence<Offset16<RoomPixels>> NextExplosion { get; set; } = CyclingSequence<Offset16<RoomPixels>>.StartOf(CeresDoorRumbleGeometryDefinitions.ExplosionOffsets);
}
