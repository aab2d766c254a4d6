/*
 * Represents one Oum enemy whose per-frame AI and animation are handed to the species object,
 * along with this entity's place and its own state record. Hitbox lookup uses a static species
 * method and needs only the place. Touch, shot and bomb handling switch to Oum-specific reactions
 * only when the configured reaction is the exact OumReactions instance, compared by reference. In
 * every other case the common base behavior applies.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.MaridiaSnails;

internal sealed partial class OumEntity :
    CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IEnemyFrameHitboxes,
    IEnemyPrivateShotReaction
{
    private OumBehavior species;
    /// <summary>
    /// Created once per entity and passed into every species call, so it carries this Oum's
    /// progress between frames.
    /// </summary>
    private readonly OumEnemyState state;

    public OumEntity(
        OumBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : base(occupant, place, common)
    {
        this.species = species;
        state = OumBehavior.InitializeOum();
    }

    public void RunMainAi(IEnemyAiFrame frame) => species.RunOumMainAi(Place, state, frame);
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => species.AdvanceOumTypedAnimation(Place, state);
    public EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe) => OumBehavior.FindHitboxReaction(Place, probe);

    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.SamusFrameHitboxes | EnemyCapabilities.ProjectileFrameHitboxes;

    /// <summary>
    /// Touch counts as handled whenever the definition uses the non-damaging Oum touch, even if the
    /// base would report no touch reaction.
    /// </summary>
    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, OumReactions.NonDamagingTouch) || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // Uses the same identity test as ReactsToTouch, so the two stay consistent.
        if (ReferenceEquals(Occupant.Definition.Touch, OumReactions.NonDamagingTouch))
        {
            species.ReactToOumTouch(context);
            return;
        }
        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, OumReactions.Shot)
            ? species.OumShotReaction
            : base.ShotReaction;

    /// <summary>
    /// Unlike ShotReaction, this tests the shot selected in the bomb context rather than the
    /// occupant definition.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, OumReactions.Shot)
            ? species.OumBombReaction
            : base.CommonBombDamageReaction(context);

    /// <summary>
    /// Only the Oum Shot instance is claimed, by reference identity.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => ReferenceEquals(reaction, OumReactions.Shot);
}
