/*
 * Connects the Phantoon body to the room enemy framework by forwarding its AI, hurt and hit
 * handling to the shared PhantoonBehavior species and its Combat object, passing Encounter along
 * as the shared state. Phantoon-specific touch, shot and bomb reactions apply only when the enemy
 * definition or selected shot holds the exact PhantoonReactions instance. Otherwise the base
 * entity handles them.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal sealed partial class PhantoonBodyEntity :
    PhantoonEntity, IEnemyContactHooks, IEnemyPrivateShotReaction
{
    public PhantoonBodyEntity(
        PhantoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork,
        PhantoonPart part)
        : base(species, occupant, place, common, bossArtwork, part) { }

    /// <summary>
    /// The species builds the body part from the occupant and place, and that happens before the
    /// chained constructor runs.
    /// </summary>
    internal PhantoonBodyEntity(
        PhantoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork)
        : this(species, occupant, place, common, bossArtwork,
            species.InitializePhantoonBody(occupant, place)) { }

    public override void RunMainAi(IEnemyAiFrame frame) =>
        Species.RunPhantoonBodyMainAi(Encounter, frame);

    /// <summary>
    /// The frame is checked for null on its first use, so the later SamusBombs access reads an
    /// already-checked frame.
    /// </summary>
    public void ResolveBeforeOrdinaryHits(RoomEnemyFrame frame) =>
        Species.Combat.ResolvePhantoonProjectileHits(
            Encounter, Ensure.NotNull(frame).SamusProjectiles, frame.SamusBombs);

    public bool OwnsSamusTouch => false;

    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.SamusFrameHitboxes;

    /// <summary>
    /// Returns true unconditionally after the static helper applies the hurt to this place and
    /// encounter.
    /// </summary>
    public override bool RunHurt(RoomEnemyFrame frame)
    {
        PhantoonBehavior.ApplyPhantoonHurt(Place, Encounter);
        return true;
    }

    /// <summary>
    /// Uses reference equality. A definition whose touch reaction is equal to
    /// PhantoonReactions.Touch but is a distinct object falls back to the base check.
    /// </summary>
    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, PhantoonReactions.Touch) ||
            base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, PhantoonReactions.Touch))
            Species.Combat.ReactToPhantoonBodyTouch(context);
        else
            base.ReactToTouch(context);
    }

    /// <summary>
    /// The Phantoon bomb reaction is chosen only when the selected shot is the
    /// PhantoonReactions.Shot object itself.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, PhantoonReactions.Shot) ?
            Species.Combat.PhantoonBombReaction : base.CommonBombDamageReaction(context);

    /// <summary>
    /// Returns false for every reaction except the PhantoonReactions.Shot instance.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, PhantoonReactions.Shot);
}
