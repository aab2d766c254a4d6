/*
 * Models a Powamp balloon enemy that handles each touch, shot, bomb and power-bomb event either
 * through PowampBehavior with its own State or through the common enemy base. Touch and shot
 * choose a handler by comparing the occupant definition's reaction with the shared PowampReactions
 * instance by reference. Shot and bomb reaction objects are built on first use and then reused.
 */
namespace SuperMetroid.Core.Enemies.Powamp;

internal sealed partial class PowampBalloonEntity
    : CommonParticipationEnemyEntity, IEnemyTypedAnimation, IEnemyPrivateShotReaction, IStateGraphNode
{
    private PowampBehavior species;
    private EnemyShotReaction? ownShot;
    private EnemyBombReaction? ownBomb;

    public PowampBalloonEntity(
        PowampBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        PowampBalloonSpawnSettings settings,
        PowampBalloonState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        State = state;
    }

    /// <summary>
    /// Derives the starting state from place and settings via
    /// PowampBehavior.InitializePowampBalloon, then chains to the public constructor.
    /// </summary>
    internal PowampBalloonEntity(
        PowampBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        PowampBalloonSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            settings,
            PowampBehavior.InitializePowampBalloon(place, settings))
    {
    }

    internal PowampBalloonSpawnSettings Settings { get; }

    internal PowampBalloonState State { get; }

    /// <summary>
    /// The ??= builds the reaction on the first read only, so later ShotReaction queries return the
    /// same object.
    /// </summary>
    private EnemyShotReaction OwnShot => ownShot ??= PowampBehavior.PowampBalloonShotReaction(this);

    private EnemyBombReaction OwnBomb => ownBomb ??= PowampBehavior.PowampBalloonBombReaction(this);

    /// <summary>
    /// Depends only on State.Contact; the place argument is not read.
    /// </summary>
    internal bool RefusesContact(RoomEnemyPlace balloon) => State.Contact == PowampContact.Refuses;

    internal void CarryShotOnBefore(EnemyShotHitContext context)
    {
        species.ResolvePowampBalloonShotAfterCommon(Ensure.NotNull(context, nameof(context)).Enemy, State);
    }

    internal void CarryShotOnBefore(EnemyBombHitContext context)
    {
        // Bomb hits resolve exactly like shot hits, against this balloon's State.
        species.ResolvePowampBalloonShotAfterCommon(Ensure.NotNull(context, nameof(context)).Enemy, State);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        PowampBehavior.AdvancePowampBalloonTypedAnimation(Place, State);
    }

    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, PowampReactions.Touch) || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, PowampReactions.Touch))
        {
            species.ReactToPowampBalloonTouch(Occupant, State, context);
            // Returning here skips the base touch handling entirely.
            return;
        }

        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, PowampReactions.Shot) ? OwnShot : base.ShotReaction;

    /// <summary>
    /// Unlike touch and shot, this test uses the bomb context's selected shot, not the occupant
    /// definition.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, PowampReactions.Shot) ? OwnBomb : base.CommonBombDamageReaction((context));

    public override EnemyPowerBombReaction PowerBombReaction =>
        LeavesPowerBombToSpecies ? species.PowampBalloonPowerBombReaction : base.PowerBombReaction;

    /// <summary>
    /// True only for the shared Powamp shot reaction instance, compared by reference.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, PowampReactions.Shot);
}
