/*
 * Runs the body part of the Draygon boss. Its main AI and hurt handling go to the species
 * behavior, and its touch, shot, bomb and power bomb reactions go either to Draygon combat code or
 * to the base enemy handling. Which path is taken depends on the occupant's definition or on the
 * selected shot. Each Draygon reaction object is built on first use and then cached on the entity.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial class DraygonBodyEntity(
    DraygonBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    BossArtworkBinding bossArtwork,
    DraygonEnemyState draygon
) : DraygonEntity(species, occupant, place, common, bossArtwork), IEnemyPrivateShotReaction
{
    /// <summary>
    /// Used when no Draygon state is supplied: the species starts a fresh one for this occupant and
    /// passes it to the primary constructor.
    /// </summary>
    internal DraygonBodyEntity(
        DraygonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BossArtworkBinding bossArtwork
    )
        : this(
            species,
            occupant,
            place,
            common,
            bossArtwork,
            species.BeginDraygon(occupant)
        ) { }

    internal override DraygonPart Part => draygon.BodyPart;

    public override void RunMainAi(IEnemyAiFrame frame) =>
        Species.RunDraygonBodyMainAi(Place, draygon, frame);

    /// <summary>
    /// Returns true whatever the combat code does with the hurt step.
    /// </summary>
    public override bool RunHurt(RoomEnemyFrame frame)
    {
        Species.Combat.ApplyDraygonHurt(Place, Encounter, frame.Samus);
        return true;
    }

    /// <summary>
    /// Touch is taken over only when the occupant's definition names Draygon's touch reaction.
    /// </summary>
    public override bool ReactsToTouch =>
        Occupant.Definition.Touch == DraygonReactions.Touch || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (Occupant.Definition.Touch == DraygonReactions.Touch)
            Species.Combat.ReactToDraygonTouch(context, Encounter);
        else
            base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        Occupant.Definition.Shot == DraygonReactions.Shot ? OwnShotReaction : base.ShotReaction;

    /// <summary>
    /// The field ??= pattern builds the reaction on the first read and returns that same instance
    /// on every later read. The bomb and power bomb reactions below work the same way.
    /// </summary>
    private EnemyShotReaction OwnShotReaction =>
        field ??= Species.Combat.DraygonShotReaction(this);

    private EnemyBombReaction OwnBombReaction => field ??= DraygonCombat.DraygonBombReaction(this);

    private EnemyPowerBombReaction OwnPowerBombReaction =>
        field ??= DraygonCombat.DraygonPowerBombReaction(this);

    /// <summary>
    /// The context is ignored, so bomb hits and shot hits both advance the same shot acceleration
    /// on the encounter.
    /// </summary>
    internal void AdvanceShotAcceleration(EnemyBombHitContext context) =>
        DraygonCombat.AdvanceDraygonShotAcceleration(Encounter);

    internal void AdvanceShotAcceleration(EnemyShotContext context) =>
        DraygonCombat.AdvanceDraygonShotAcceleration(Encounter);

    internal void ResolveReaction(EnemyBombHitContext context) =>
        Species.Combat.ResolveDraygonReaction(context.Enemy, Encounter, context.Samus);

    internal void ResolveReaction(EnemyPowerBombContext context) =>
        Species.Combat.ResolveDraygonReaction(context.Enemy, Encounter, context.Samus);

    internal void ResolveReaction(EnemyShotHitContext context) =>
        Species.Combat.ResolveDraygonReaction(context.Enemy, Encounter, context.Samus);

    /// <summary>
    /// A dud shot is handled here: a dud shot is created and true reports the common damage as
    /// replaced. Any other shot falls through to the base class.
    /// </summary>
    public override bool TryReplaceCommonBombDamage(EnemyBombContext context)
    {
        if (!context.SelectedShot.IsDud)
            return base.TryReplaceCommonBombDamage(context);

        Species.Combat.CreateBombDudShot(context);
        return true;
    }

    /// <summary>
    /// Only shots listed in WithOwnBombStages get Draygon's bomb reaction.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        DraygonReactions.WithOwnBombStages.Contains(context.SelectedShot)
            ? OwnBombReaction
            : base.CommonBombDamageReaction(context);

    /// <summary>
    /// Draygon's power bomb reaction is used only while the inherited LeavesPowerBombToSpecies flag
    /// is true.
    /// </summary>
    public override EnemyPowerBombReaction PowerBombReaction =>
        LeavesPowerBombToSpecies ? OwnPowerBombReaction : base.PowerBombReaction;

    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.SamusFrameHitboxes | EnemyCapabilities.ProjectileFrameHitboxes;

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        DraygonReactions.PrivateShots.Contains(reaction);
}
