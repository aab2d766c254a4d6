/*
 * Holds the state of the Ceres turning floor: the getaway flight phase, rotation angle, pixel
 * offset, zoom and centre, plus two animation cursors, one for capsule pictures and one for wing
 * beats. Both cursors start at the first entry of their cycle. The registrar passes the registry
 * on to the offset type and both list-step types.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

public sealed partial class CeresTurningFloor : IStateGraphNode
{
    public CeresGetawayFlight Flight { get; internal set; } = CeresGetawayFlight.NotBegun;

    public RotationAngle Angle { get; internal set; }

    public Offset16<FloorPixels> Offset { get; internal set; }

    public FloorZoom Zoom { get; internal set; }

    public Offset16<FloorPixels> Center { get; internal set; }

    public ListStep<CeresFloorActorPicture> Capsule { get; internal set; } = FirstCapsulePicture;

    public ListStep<CeresGetawayWingBeat> Wings { get; internal set; } = FirstWingPicture;

    /// <summary>
    /// Built from the capsule cycle on each read instead of being stored, so it always gives that
    /// cycle's first entry.
    /// </summary>
    internal static ListStep<CeresFloorActorPicture> FirstCapsulePicture
        => ListStep<CeresFloorActorPicture>.FirstOf(CeresFloorAnimationDefinitions.CapsuleCycle);

    internal static ListStep<CeresGetawayWingBeat> FirstWingPicture
        => ListStep<CeresGetawayWingBeat>.FirstOf(CeresFloorAnimationDefinitions.WingCycle);

    [StateGraphRegistrar]
    private static void __StateRegisterHeld(IStateGraphRegistry __registry)
    {
        Offset16<FloorPixels>.__StateRegister(__registry);
        ListStep<CeresFloorActorPicture>.__StateRegister(__registry);
        ListStep<CeresGetawayWingBeat>.__StateRegister(__registry);
    }
}
