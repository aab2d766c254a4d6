/*
 * Runs a platform enemy whose main AI goes through its PlatformsBehavior instance and whose
 * animation goes through static routines, with one state object shared by both. When the
 * definition's shot reaction is the shared Tripper reaction, it substitutes its own cached shot
 * and bomb reactions, which set a frozen frame from the state's horizontal movement; any other
 * definition uses the base reactions.
 */
using SuperMetroid.Core.Enemies.Artwork;
using static SuperMetroid.Core.Ensure;

namespace SuperMetroid.Core.Enemies.Platforms;

internal sealed partial class PlatformsEntity : CommonParticipationEnemyEntity, IEnemyAi,
    IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    private PlatformsBehavior species;
    /// <summary>
    /// Stays null until OwnTripperShotReaction first builds it, then is reused on every later hit.
    /// </summary>
    private EnemyShotReaction? tripperShotReaction;
    private EnemyBombReaction? tripperBombReaction;
    private readonly PlatformEnemyState state;

    public PlatformsEntity(
        PlatformsBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        PlatformSpawnSettings settings,
        PlatformEnemyState state)
        : base(occupant, place, common) {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    internal PlatformsEntity(
        PlatformsBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        PlatformSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            settings,
            PlatformsBehavior.InitializePlatform(settings, place, occupant.DefinitionId)) { }

    internal PlatformSpawnSettings Settings { get; }

    private EnemyShotReaction OwnTripperShotReaction =>
        tripperShotReaction ??= PlatformsBehavior.TripperShotReaction(ShowFrozenFrame);

    private EnemyBombReaction OwnTripperBombReaction =>
        tripperBombReaction ??= PlatformsBehavior.TripperBombReaction(ShowFrozenFrame);

    /// <summary>
    /// Changes the frame only while the enemy's freeze is running, so bomb hits that do not freeze
    /// leave the animation alone.
    /// </summary>
    internal void ShowFrozenFrame(EnemyBombHitContext context) {
        EnemyBombHitContext hit = Ensure.NotNull(context, nameof(context));
        if (hit.Enemy.Freeze.IsRunning) {
            hit.Enemy.Frame = PlatformsBehavior.TripperFrozenFrame(state.XMovement);
        }
    }

    /// <summary>
    /// Same as the bomb version, but gated on whether this shot hit froze the enemy.
    /// </summary>
    internal void ShowFrozenFrame(EnemyShotHitContext context) {
        EnemyShotHitContext hit = Ensure.NotNull(context, nameof(context));
        if (hit.Froze) {
            hit.Enemy.Frame = PlatformsBehavior.TripperFrozenFrame(state.XMovement);
        }
    }

    public void RunMainAi(IEnemyAiFrame frame) =>
        species.RunPlatformsMainAi(Settings, Place, state, frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        PlatformsBehavior.AdvancePlatformsTypedAnimation(Place, state);

    /// <summary>
    /// Reference equality means only the exact shared TripperShot instance selects the cached
    /// reaction.
    /// </summary>
    public override EnemyShotReaction ShotReaction => ReferenceEquals(Occupant.Definition.Shot,
        PlatformsReactions.TripperShot) ? OwnTripperShotReaction : base.ShotReaction;

    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, PlatformsReactions.TripperShot) ? OwnTripperBombReaction :
        base.CommonBombDamageReaction(context);

    /// <summary>
    /// True only when the reaction is TripperShot and this definition also uses it as its shot
    /// reaction.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, PlatformsReactions.TripperShot) &&
        ReferenceEquals(Occupant.Definition.Shot, PlatformsReactions.TripperShot);
}
