/*
 * Keeps the per-enemy state of a Kraid-like enemy and an entity that hands its AI, animation and
 * reactions to a shared behavior object. Touch and shot handling first compare the occupant's
 * definition with the fake-Kraid reactions, using the behavior's handlers on a match and the base
 * class otherwise. The same state object is passed to each AI and animation call, so its timers
 * and directions carry over from frame to frame.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Holds one handler per cue kind, each taking that cue and a caller-supplied context and returning
/// a common result type.
/// </summary>
internal sealed record FakeKraidCueCases<TContext, TResult>(
    Func<FakeKraidCue.Spit, TContext, TResult> Spit,
    Func<FakeKraidCue.ChooseAction, TContext, TResult> ChooseAction,
    Func<FakeKraidCue.Move, TContext, TResult> Move,
    Func<FakeKraidCue.PlayCrySound, TContext, TResult> PlayCrySound);

public sealed partial class FakeKraidEnemyState : IStateGraphNode
{
    internal AnimationPlayback<FakeKraidSegment> Playback { get; set; }
    public HorizontalDirection Walking { get; internal set; }
    public HorizontalDirection Facing { get; internal set; }
    public BossCountdown WalkTurnWait { get; } = new();
    public HeldBossCountdown SpitWait { get; } = new();
    /// <summary>
    /// Starts empty and maps each spike row to its own countdown.
    /// </summary>
    internal Dictionary<FakeKraidSpikeRow, BossCountdown> SpikeWaits { get; } = [];
    internal FakeKraidSpikeRow NextSpikeRow { get; set; }

}

internal sealed partial class FakeKraidEntity(
    FakeKraidBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    FakeKraidEnemyState state) : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    private FakeKraidBehavior _species = species;
    private readonly FakeKraidEnemyState state = state;

    /// <summary>
    /// Builds the state through the behavior, from the room place and the Samus value in the
    /// surroundings.
    /// </summary>
    internal FakeKraidEntity(FakeKraidBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings)
        : this(species, occupant, place, common, species.InitializeFakeKraid(place, surroundings.Samus))
    {
    }

    public void RunMainAi(IEnemyAiFrame frame) => _species.RunFakeKraidMainAi(Occupant, Place, state, frame);
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => _species.AdvanceFakeKraidTypedAnimation(Occupant, Place, state, context);

    /// <summary>
    /// A non-matching definition defers to the base class's answer.
    /// </summary>
    public override bool ReactsToTouch => Occupant.Definition.Touch == KraidReactions.FakeKraidTouch || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (Occupant.Definition.Touch == KraidReactions.FakeKraidTouch)
        {
            _species.ReactToFakeKraidTouch(context);
            return;
        }

        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        Occupant.Definition.Shot == KraidReactions.FakeKraidShot ? _species.FakeKraidShotReaction : base.ShotReaction;

    /// <summary>
    /// Unlike touch and shot, this ignores the definition and the context and always returns the
    /// behavior's bomb reaction.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) => _species.FakeKraidBombReaction;
    /// <summary>
    /// The behavior's reaction applies only while LeavesPowerBombToSpecies is true.
    /// </summary>
    public override EnemyPowerBombReaction PowerBombReaction => LeavesPowerBombToSpecies ? _species.FakeKraidPowerBombReaction : base.PowerBombReaction;
    /// <summary>
    /// Only the fake-Kraid shot reaction is claimed as private.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => reaction == KraidReactions.FakeKraidShot;
}
