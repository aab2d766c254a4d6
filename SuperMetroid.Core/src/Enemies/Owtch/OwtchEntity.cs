/*
 * Wraps one placed Owtch so the shared enemy systems can drive it. Each frame's main AI and
 * animation go to OwtchBehavior, which works on the per-instance state held here. Hits are routed
 * to Owtch's own shot and bomb reactions only when they use the Owtch.Shot reaction.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Enemies.Owtch;
/// <summary>Instance Owtch with the same frame-to-frame behavior as the source crawler object.</summary>
internal sealed partial class OwtchEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    private OwtchBehavior species;
    private readonly OwtchEnemyState state;
    /// <summary>
    /// Both cached reactions are built on first use and then reused, so each one is built at most
    /// once per instance.
    /// </summary>
    private EnemyShotReaction? ownReaction;
    private EnemyBombReaction? ownBombReaction;
    /// <summary>Initializes authored Owtch.</summary>
    public OwtchEntity(OwtchBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, OwtchSpawnSettings settings, OwtchEnemyState state) : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }
    /// <summary>
    /// Builds the starting state from the settings and placement through
    /// OwtchBehavior.InitializeOwtch instead of taking one from the caller.
    /// </summary>
    internal OwtchEntity(OwtchBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, OwtchSpawnSettings settings) : this(species, occupant, place, common, settings, OwtchBehavior.InitializeOwtch(settings, place)) { }
    /// <summary>Source-authored Owtch parameters.</summary>
    internal OwtchSpawnSettings Settings { get; }
    private EnemyShotReaction OwnOwtchShotReaction => ownReaction ??= OwtchBehavior.OwtchShotReaction(TurnShotAwayFromShell);
    private EnemyBombReaction OwnOwtchBombReaction => ownBombReaction ??= OwtchBehavior.OwtchBombReaction(ShellRejects);
    /// <summary>
    /// Returns true exactly when the current state does not accept an ordinary shot, so bomb
    /// rejection follows the same state test as shots.
    /// </summary>
    internal bool ShellRejects(EnemyBombContext context) => !OwtchBehavior.OwtchAcceptsOrdinaryShot(state);
    /// <summary>
    /// Returns false whenever the state accepts an ordinary shot. Otherwise it returns true, and it
    /// spends the shot only if the context marks a collision.
    /// </summary>
    internal bool TurnShotAwayFromShell(in EnemyShotContext context)
    {
        if (OwtchBehavior.OwtchAcceptsOrdinaryShot(state)) return false;
        if (context.MarksCollision) context.Shot.Spend();
        return true;
    }
    /// <summary>Runs Owtch's main AI.</summary>
    public void RunMainAi(IEnemyAiFrame frame) => species.RunOwtchMainAi(Settings, Place, state);
    /// <summary>Advances the coupled animation.</summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => OwtchBehavior.AdvanceOwtchTypedAnimation(Place, state);
    /// <inheritdoc />
    public override EnemyShotReaction ShotReaction => Occupant.Definition.Shot == OwtchReactions.Shot ? OwnOwtchShotReaction : base.ShotReaction;
    /// <inheritdoc />
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) => context.SelectedShot == OwtchReactions.Shot ? OwnOwtchBombReaction : base.CommonBombDamageReaction(context);
    /// <summary>
    /// Owns only the Owtch.Shot reaction, which is the same one checked by both reaction overrides.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => reaction == OwtchReactions.Shot;
}
