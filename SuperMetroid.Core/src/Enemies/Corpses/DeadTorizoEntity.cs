/*
 * Represents a dead Torizo shell as a room enemy. It keeps the species behaviour object and a
 * per-instance state, and hands main AI, typed animation, touch, shot, power bomb and bomb
 * handling to DeadTorizoBehavior along with that state. The internal constructor has the species
 * build the starting state from the place, while the public one takes a state that already exists.
 * The shot and power bomb reactions are built on first use and then reused.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Corpses;

internal sealed partial class DeadTorizoEntity : CorpseEntity, IEnemyAi, IEnemyTypedAnimation,
                                         IShowsCorpseRotRows, IStateGraphNode
{
    private DeadTorizoBehavior species;
    internal DeadTorizoEnemyState State { get; }

    internal DeadTorizoEntity(DeadTorizoBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
                              EnemyCommonParticipation common)
        : this(species, occupant, place, common, species.InitializeDeadTorizo(place))
    {
    }

    public DeadTorizoEntity(DeadTorizoBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
                            EnemyCommonParticipation common, DeadTorizoEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        State = state;
    }

    // Hit/rot logic lives in DeadTorizoBehavior; object-bound delegates wire the member methods.
    EnemyShotReaction ownDeadTorizoShotReaction;
    EnemyPowerBombReaction ownDeadTorizoPowerBombReaction;
    /// <summary>
    /// The delegate is created on first read and cached in the field, so later reads return the
    /// same reaction built around MarkShotAndRot.
    /// </summary>
    EnemyShotReaction OwnDeadTorizoShotReaction => ownDeadTorizoShotReaction ??=
        DeadTorizoBehavior.DeadTorizoShotReaction(MarkShotAndRot);
    EnemyPowerBombReaction OwnDeadTorizoPowerBombReaction => ownDeadTorizoPowerBombReaction ??=
        DeadTorizoBehavior.DeadTorizoPowerBombReaction(StartRot);

    // Starts rotting this shell when a power bomb reaches it.
    internal void StartRot(EnemyPowerBombContext context)
    {
        DeadTorizoBehavior.TriggerDeadTorizoPowerBomb(context.Enemy, State);
    }

    // On weapon reaction: touch the enemy without an impact, then start rot.
    internal bool MarkShotAndRot(in EnemyShotContext c)
    {
        // The shot registers contact with this shell without any impact. Rotting then starts on
        // the shared state, and the method returns true in every case.
        c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(
            c.Shot, c.MarksCollision);

        DeadTorizoBehavior.TriggerDeadTorizoRotting(c.Enemy, State);
        return true;
    }

    /// <summary>
    /// Recomputed from the state on each read rather than stored.
    /// </summary>
    public CorpseRotRows ShownRotRows => DeadTorizoBehavior.ShownDeadTorizoRows(State);

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunDeadTorizoMainAi(Place, State, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        DeadTorizoBehavior.AdvanceDeadTorizoTypedAnimation(Place, State);
    }

    private protected override void ReactToOwnTouch(EnemyTouchContext context)
    {
        DeadTorizoBehavior.ReactToDeadTorizoTouch(context, State);
    }

    private protected override EnemyShotReaction OwnShotReaction => OwnDeadTorizoShotReaction;
    private protected override EnemyPowerBombReaction OwnPowerBombReaction
        => OwnDeadTorizoPowerBombReaction;

    /// <summary>
    /// Normal bomb damage is replaced with the behaviour's own handling of this shell's state.
    /// </summary>
    private protected override void ReplaceBombDamage(EnemyBombContext context)
    {
        DeadTorizoBehavior.ReplaceDeadTorizoBombDamage(context, State);
    }
}
