/*
 * Runs Ridley's death breakup. A static helper spawns explosion parts in a fixed order and maps
 * each part to a tail link, a tail frame, or a body offset and frame. A piece entity holds one
 * fragment's state and passes its AI and animation ticks to the shared death logic and the body
 * animation. A record type groups one handler per body-cue kind.
 */
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Each handler takes its own cue type plus a shared caller context, and all handlers return the
/// same result type.
/// </summary>
internal sealed record RidleyBodyCueCases<TContext, TResult>(
    Func<RidleyBodyCue.Move, TContext, TResult> Move,
    Func<RidleyBodyCue.SetClawHeight, TContext, TResult> SetClawHeight,
    Func<RidleyBodyCue.Flip, TContext, TResult> Flip,
    Func<RidleyBodyCue.Signal, TContext, TResult> Signal);

internal static partial class RidleyBreakup
{
    internal static void SpawnInBreakupOrder(Action<RidleyExplosionPart> spawn)
    {
        Ensure.NotNull(spawn, nameof(spawn));
        // The callback runs once per entry, in the order listed in BreakupOrder.
        foreach (var part in RidleyExplosionDefinitions.BreakupOrder) spawn(part);
    }

    /// <summary>
    /// Shaft parts index tail.Shaft from 0 to 3. The listed body parts yield null. Any other value,
    /// such as an undefined enum cast, throws.
    /// </summary>
    internal static RidleyTailLink? TailLinkBecoming(RidleyExplosionPart part, RidleyTailState tail) => part switch
    {
        RidleyExplosionPart.TailBase => tail.Base,
        RidleyExplosionPart.TailFirstShaftLink => tail.Shaft[0],
        RidleyExplosionPart.TailSecondShaftLink => tail.Shaft[1],
        RidleyExplosionPart.TailThirdShaftLink => tail.Shaft[2],
        RidleyExplosionPart.TailFourthShaftLink => tail.Shaft[3],
        RidleyExplosionPart.TailInnerJoint => tail.InnerJoint,
        RidleyExplosionPart.TailTip => tail.Tip,
        RidleyExplosionPart.Wings or
        RidleyExplosionPart.Legs or
        RidleyExplosionPart.OpenHeadAndNeck or
        RidleyExplosionPart.Torso or
        RidleyExplosionPart.Claw => null,
        _ => throw new ArgumentOutOfRangeException(nameof(part), part, "Ridley's breakup has no such part."),
    };

    public static EnemyFrameId SelectTailFrame(
        RidleyExplosionPart part,
        TrigonometryAngle tailTipDirection)
    {
        // A table entry wins, so the tail tip only takes its frame from the tip direction when the
        // table has no entry for it.
        if (RidleyExplosionDefinitions.TailFrames.TryGetValue(part, out var frame)) return frame;
        if (part == RidleyExplosionPart.TailTip)
        {
            return RidleySupplementalVisualDefinitions.TailTipFrames.At(tailTipDirection);
        }
        throw new ArgumentOutOfRangeException(nameof(part), part, "Body fragments show no tail frame.");
    }

    /// <summary>
    /// Stored offsets face left, so a right-facing Ridley uses the same offset mirrored in X.
    /// </summary>
    public static Offset16<RoomPixels> BodyPartOffset(
        RidleyExplosionPart part,
        HorizontalDirection facing) =>
        facing == HorizontalDirection.Right
            ? BodyPart(part).FacingLeftOffset.MirroredX()
            : BodyPart(part).FacingLeftOffset;

    /// <summary>
    /// Unlike the offset, each facing has its own stored frame and nothing is mirrored.
    /// </summary>
    public static EnemyFrameId BodyPartFrame(
        RidleyExplosionPart part,
        HorizontalDirection facing) =>
        facing == HorizontalDirection.Right
            ? BodyPart(part).FacingRightFrame
            : BodyPart(part).FacingLeftFrame;

    private static RidleyExplosionBodyPartDefinition BodyPart(RidleyExplosionPart part)
    {
        // Both the offset lookup and the frame lookup go through this check.
        if (!RidleyExplosionDefinitions.BodyParts.TryGetValue(part, out var definition))
            throw new ArgumentOutOfRangeException(nameof(part), part, "Tail fragments have no body place.");
        return definition;
    }
}

internal sealed partial class RidleyBreakupPieceEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyFrameHitboxes
{
    /// <summary>
    /// This is the shared death controller that runs this fragment's main AI.
    /// </summary>
    private NorfairRidleyDeath death;

    public RidleyBreakupPieceEntity(
        NorfairRidleyDeath death,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        RidleyExplosionFragmentState fragment)
        : base(occupant, place, common)
    {
        this.death = death;
        Fragment = fragment;
    }

    /// <summary>
    /// The fragment state is created by the death controller from the settings, place and breakup
    /// source before the main constructor runs.
    /// </summary>
    internal RidleyBreakupPieceEntity(
        NorfairRidleyDeath death,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        RidleyExplosionSpawnSettings settings,
        RidleyBreakupSource breakup)
        : this(death, occupant, place, common, death.InitializeNorfairRidleyExplosion(settings, place, breakup))
    {
    }

    internal RidleyExplosionFragmentState Fragment { get; }

    /// <summary>
    /// The frame is null-checked before its Samus is read.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) =>
        death.RunNorfairRidleyExplosionMain(Occupant, Fragment, Ensure.NotNull(frame, nameof(frame)).Samus);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        RidleyBodyAnimation.AdvanceRidleyBreakupAnimation(Place, Fragment);

    /// <summary>
    /// Any hitbox probe throws the uncovered-frame error for this place instead of returning a
    /// contact.
    /// </summary>
    public EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe) => throw EnemyCollision.UncoveredFrame(Place);
}
