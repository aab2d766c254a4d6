/*
 * Holds the per-instance state of a Zoa enemy, plus an entity that hands each frame's main AI step
 * and animation step to ZoaBehavior along with its room place and that state. The shorter entity
 * constructor has ZoaBehavior.InitializeZoa build the state from the place before chaining.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Zoa;

public sealed partial class ZoaEnemyState : IStateGraphNode
{
    /// <summary>
    /// Only Action is set here; the other properties keep their default values until behavior code
    /// assigns them through the internal setters.
    /// </summary>
    internal ZoaEnemyState(ZoaAction action)
    {
        Action = action;
    }

    public Position16<RoomPixels> SpawnPosition { get; internal set; }
    public HorizontalDirection Facing { get; internal set; }
    public ZoaAction Action { get; internal set; }
    public SignedSixteenSixteen LaunchSpeed { get; internal set; }

    internal AnimationPlayback<ZoaSegment> Playback { get; set; }
}

internal sealed partial class ZoaEntity(
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    ZoaEnemyState state)
    : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation
{
    /// <summary>
    /// Copying the primary-constructor parameter into a field lets both interface methods share one
    /// state object across frames.
    /// </summary>
    private readonly ZoaEnemyState state = state;

    /// <summary>
    /// Used when no prebuilt state exists, so state always comes from InitializeZoa for this place.
    /// </summary>
    internal ZoaEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : this(occupant, place, common, ZoaBehavior.InitializeZoa(place))
    {
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        ZoaBehavior.RunZoaMainAi(Place, state, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        ZoaBehavior.AdvanceZoaAnimation(Place, state);
    }
}

public static partial class ZoaSpeedDefinitions
{
    internal const int ActivationDistance = 128;
    public static SignedSixteenSixteen SlowLaunchSpeed { get; } = SignedSixteenSixteen.FromPixelFraction(1, 2);
    public static SignedSixteenSixteen MiddleLaunchSpeed { get; } = SignedSixteenSixteen.FromPixelFraction(5, 8);
    public static SignedSixteenSixteen FastLaunchSpeed { get; } = SignedSixteenSixteen.FromWholePixels(2);
    internal static SignedSixteenSixteen RisingSpeed { get; } = SignedSixteenSixteen.FromPixelFraction(1, 2);
}
