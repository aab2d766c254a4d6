/*
 * Builds a vertical shutter that starts fully grown and swaps in its own shot and bomb reactions,
 * made by ShuttersBehavior, whenever the shared ShutterReactions.Shot reaction is in play. The
 * internal constructor derives the starting state from the settings and place. Initialize hands
 * the entity to its species. The escape flash is laid only while the place still holds this
 * entity.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Shutters;

/// <summary>
/// An Escape-side destroyable shutter: a fully grown vertical shutter with its
/// own shot and bomb species reactions.
/// </summary>
internal sealed partial class DestroyableShutterEntity
    : VerticalShutterEntity, IEnemyInitialization, IEnemyEntity, IStateGraphNode
{
    /// <summary>
    /// Filled on first use by OwnShot and OwnBomb and then reused, so ShuttersBehavior builds each
    /// reaction once per entity.
    /// </summary>
    private EnemyShotReaction? _ownShot;
    private EnemyBombReaction? _ownBomb;

    public DestroyableShutterEntity(
        ShuttersBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        ShutterSpawnSettings settings,
        VerticalShutterEnemyState state)
        : base(species, occupant, place, common, settings, state)
    {
    }

    internal DestroyableShutterEntity(
        ShuttersBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        ShutterSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            settings,
            ShuttersBehavior.InitializeVerticalShutter(
                settings,
                place,
                ShutterSegment.FullyGrown))
    {
    }

    private EnemyShotReaction OwnShot =>
        _ownShot ??= ShuttersBehavior.DestroyableShutterShotReaction(this);

    private EnemyBombReaction OwnBomb =>
        _ownBomb ??= ShuttersBehavior.DestroyableShutterBombReaction(this);

    public void Initialize() => Species.KeepDestroyableShutter(this);

    internal void ShowEscapeShutterFlash(PictureShade flash)
    {
        // Skips the flash once the place holds another entity or none, so a replaced shutter never
        // draws over its successor.
        if (ReferenceEquals(Place.Entity, this))
            ShuttersBehavior.LayEscapeShutterFlash(Place, flash);
    }

    /// <summary>
    /// Reference comparison: only the exact shared ShutterReactions.Shot instance selects the
    /// entity's own reaction; any other falls through to the base.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, ShutterReactions.Shot)
            ? OwnShot
            : base.ShotReaction;

    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, ShutterReactions.Shot)
            ? OwnBomb
            : base.CommonBombDamageReaction(context);
}
