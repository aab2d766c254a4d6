/*
 * Runs the Bomb Torizo as a Torizo entity: the main AI, hurt step and bomb reaction go to the
 * species and its combat rules along with the shared state, and the shot reaction is built from
 * the entity once and kept.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// The Bomb Torizo enemy. Its main AI, hurt handling and shot and bomb reactions
/// are delegated to the Torizo species and its combat rules.
/// </summary>
internal sealed partial class BombTorizoEntity(
    TorizoBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    TorizoEnemyState state) : TorizoEntity(species, occupant, place, common, state)
{
    private EnemyShotReaction? shotReaction;

    /// <summary>
    /// Builds the starting state with the species movement initializer for the Bomb variant, using
    /// Samus and controller input from the surroundings.
    /// </summary>
    internal BombTorizoEntity(
        TorizoBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings)
        : this(species, occupant, place, common,
            species.Movement.InitializeTorizo(place, TorizoVariant.Bomb,
                surroundings.Samus, surroundings.ControllerInput))
    {
    }

    public override void RunMainAi(IEnemyAiFrame frame) =>
        Species.RunBombTorizoMainAi(Occupant, Place, State, frame);

    protected override EnemyReaction OwnShot => TorizoReactions.Shot;

    /// <summary>
    /// Applies the Bomb Torizo hurt rules, then always returns true.
    /// </summary>
    public override bool RunHurt(RoomEnemyFrame frame)
    {
        Species.Combat.ApplyBombTorizoHurt(Occupant, Place, State);
        return true;
    }

    /// <summary>
    /// Built on first read and cached in shotReaction, so later reads reuse that object.
    /// </summary>
    protected override EnemyShotReaction OwnShotReaction => shotReaction ??=
        TorizoCombat.BombTorizoShotReaction(this);

    internal bool ResolveShotBeforeImpact(in EnemyShotContext c) =>
        TorizoCombat.ResolveBombTorizoShotBeforeImpact(c, State);

    public override bool TryReactToBomb(EnemyBombContext context)
    {
        Species.Combat.ReactToBombTorizoBomb(context, State);
        return true;
    }
}
