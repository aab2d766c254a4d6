/*
 * Connects one blue Brinstar face block in a room to its shared behavior object and its own state.
 * The main AI and typed animation calls are passed to the behavior together with the spawn
 * settings, place and state. Shots and bombs whose reaction is the face block's own shot reaction
 * pass through the block. Any other reaction uses the base class handling.
 */
using SuperMetroid.Core.Enemies.FaceBlocks.Artwork;

namespace SuperMetroid.Core.Enemies.FaceBlocks;

internal sealed partial class BlueBrinstarFaceBlockEntity :
    CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IEnemyPrivateShotReaction
{
    private BlueBrinstarFaceBlockBehavior species;
    /// <summary>
    /// Per-enemy state that the AI step and the animation step both receive.
    /// </summary>
    private readonly BlueBrinstarFaceBlockEnemyState state;

    public BlueBrinstarFaceBlockEntity(
        BlueBrinstarFaceBlockBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        FaceBlockSpawnSettings settings,
        BlueBrinstarFaceBlockEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Constructor used at spawn time. It asks the behavior to build the first state from the place
    /// and from Samus in the surroundings, then chains to the public constructor.
    /// </summary>
    internal BlueBrinstarFaceBlockEntity(
        BlueBrinstarFaceBlockBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings,
        FaceBlockSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            settings,
            species.InitializeBlueBrinstarFaceBlock(place, surroundings.Samus))
    {
    }

    internal FaceBlockSpawnSettings Settings { get; }

    public void RunMainAi(IEnemyAiFrame frame) =>
        species.RunBlueBrinstarFaceBlockMainAi(Settings, Place, state, frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        BlueBrinstarFaceBlockBehavior.AdvanceBlueBrinstarFaceBlockTypedAnimation(Place, state);

    /// <summary>
    /// The check compares references, so only the shared FaceBlockReactions.Shot instance matches.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, FaceBlockReactions.Shot)
            ? BlueBrinstarFaceBlockBehavior.PassThroughShot
            : base.ShotReaction;

    public override bool TryReplaceCommonBombDamage(EnemyBombContext context)
    {
        if (!ReferenceEquals(context.SelectedShot, FaceBlockReactions.Shot))
        {
            return base.TryReplaceCommonBombDamage(context);
        }

        // Returning true marks the common bomb damage as replaced by the pass-through.
        ProjectilePassThrough.Bomb(context);
        return true;
    }

    /// <summary>
    /// Reports only the face block shot reaction as this entity's own.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, FaceBlockReactions.Shot);
}
