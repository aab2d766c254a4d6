namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>The actors drawn on the floor.</summary>
public enum CeresFloorActor
{
    /// <summary>
    /// The drawing order comes from DrawingOrder, not from these members' values.
    /// </summary>
    ElevatorPlatform,
    /// <summary>
    /// The vertical, round and horizontal baby pictures all map to this one actor.
    /// </summary>
    BabyCapsule,
    /// <summary>
    /// This actor is last in DrawingOrder. Of maps both wing pictures here, and a picture outside
    /// the seven it lists throws.
    /// </summary>
    RidleyWings,
}

/// <summary>The classification of the floor's picture frames and their drawing order.</summary>
[StateGraph]
public static partial class CeresFloorActors
{
    /// <summary>Which actor a picture belongs to.</summary>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="frame" /> is not one of the
    /// floor's actors' pictures.</exception>
    public static CeresFloorActor Of(CeresFloorActorPicture frame) => frame switch
    {
        CeresFloorActorPicture.ElevatorLight or CeresFloorActorPicture.ElevatorDark
            => CeresFloorActor.ElevatorPlatform,
        CeresFloorActorPicture.BabyVertical or CeresFloorActorPicture.BabyRound
            or CeresFloorActorPicture.BabyHorizontal
            => CeresFloorActor.BabyCapsule,
        CeresFloorActorPicture.WingsRaised or CeresFloorActorPicture.WingsLowered
            => CeresFloorActor.RidleyWings,
        _ => throw new ArgumentOutOfRangeException(nameof(frame), frame, "Not a picture of the floor's actors."),
    };

    /// <summary>The drawing order of the floor's actors, within the floor layer.</summary>
    public static IReadOnlyList<CeresFloorActor> DrawingOrder { get; } =
    [
        CeresFloorActor.ElevatorPlatform,
        CeresFloorActor.BabyCapsule,
        CeresFloorActor.RidleyWings,
    ];
}
