/*
 * Runs the Cacatac enemy as a patrolling, spike-throwing species. Create wraps each spawn in a
 * running CacatacEntity that calls back into this class. InitializeCacatac sets the patrol bounds
 * and the starting animation. Each main tick dispatches on the enemy's action: a patrolling enemy
 * moves and may roll an attack, which stops it and starts an attack animation. Advancing the
 * animation raises cues that spawn spikes, play the spike sound or set the action back to
 * patrolling. CacatacEnemyState carries the action, patrol bounds and playback between these
 * steps, and each spike then moves by its own velocity until it is deleted relative to the camera.
 */
using SuperMetroid.Core.Animation;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Cacatac;

[StateGraph]
internal sealed partial class CacatacBehavior(
    EnemyRoomBinding room,
    EnemyProjectileEngine projectiles,
    EnemyAudioQueue audio) : IEnemySpecies, IEnemySpawnFactory<CacatacSpawnSettings> {
    /// <summary>
    /// The room supplies the random generator for attack rolls, the projectile engine allocates
    /// spikes and the audio queue takes the spike sound.
    /// </summary>
    private readonly EnemyRoomBinding _room = room;
    private readonly EnemyProjectileEngine _projectiles = projectiles;
    private readonly EnemyAudioQueue _audio = audio;

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Cacatac];

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        CacatacSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new CacatacEntity(
            this,
            occupant,
            place,
            common,
            settings));

    /// <summary>
    /// A single static behaviour is handed to every allocated spike, and its callback forwards each
    /// spike and the camera to FlyCacatacSpike.
    /// </summary>
    internal static readonly EnemyProjectileBehavior Spike =
        new SingleMotionProjectileBehavior(
            static context => FlyCacatacSpike(context.Projectile, context.Camera),
            SingleMotion.Moving);

    /// <summary>
    /// The table is static and shared, so the owning behaviour travels in the context to reach the
    /// instance methods. SpawnSpike cues spawn at the enemy's place in the cue's direction, and
    /// Signal cues are looked up by kind.
    /// </summary>
    private static CacatacCueReactions<ApplyCacatacCueContext> ApplyCacatacCueReactions { get; } = new(
        (CacatacCue.SpawnSpike spike, ApplyCacatacCueContext context) =>
            context.Owner.SpawnCacatacSpike(
                context.Occupant,
                context.Place,
                spike.Direction),
        (CacatacCue.Signal signal, ApplyCacatacCueContext context) =>
            context.Owner.ApplyCacatacCueForCacatacCueKind[signal.Kind](context.State));

    /// <summary>
    /// This is built lazily on first use and then kept per instance. Only RestorePatrol and
    /// PlaySpikeSound have entries.
    /// </summary>
    private IdentityTable<CacatacCueKind, Action<CacatacEnemyState>>
        ApplyCacatacCueForCacatacCueKind => field ??=
        new IdentityTable<CacatacCueKind, Action<CacatacEnemyState>>(new Dictionary<CacatacCueKind, Action<CacatacEnemyState>> {
            [CacatacCueKind.RestorePatrol] =
                static state => RestoreCacatacPatrol(state),
            [CacatacCueKind.PlaySpikeSound] =
                _ => PlayCacatacSpikeSound()
        });

    private void ApplyCacatacCue(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        CacatacEnemyState state,
        CacatacCue cue) =>
        cue.React(ApplyCacatacCueReactions, new(occupant, place, state, this));

    /// <summary>
    /// The bounds are centred on the whole-pixel spawn X. For example, spawn X 100 with
    /// TravelDistance 32 gives RightPatrolX 132 and LeftPatrolX 68.
    /// </summary>
    internal static CacatacEnemyState InitializeCacatac(
        CacatacSpawnSettings settings,
        RoomEnemyPlace place) {
        var mountedOnFloor = settings.Mounting == CacatacMounting.Floor;
        place.Frame = EnemyFrameId.PointAtOrigin;

        var spawnX = place.Position.X.Whole;
        var cacatacEnemyState = new CacatacEnemyState(settings.Start) {
            PatrolDirection = settings.Direction,
            RightPatrolX = spawnX + settings.TravelDistance,
            LeftPatrolX = spawnX - settings.TravelDistance
        };
        SetCacatacAnimation(place, cacatacEnemyState, mountedOnFloor
            ? CacatacSegment.Floor
            : CacatacSegment.Ceiling);
        return cacatacEnemyState;
    }

    /// <summary>
    /// Stopped does nothing, so an attacking enemy stays put until a RestorePatrol cue sets
    /// Patrolling again. The attack roll comes after the move, so the enemy still moves on the tick
    /// its attack starts.
    /// </summary>
    private IdentityTable<CacatacAction,
            Action<CacatacSpawnSettings, RoomEnemyPlace, CacatacEnemyState>>
        RunCacatacMainForCacatacAction =>
        field ??= new(new Dictionary<CacatacAction, Action<CacatacSpawnSettings,
                RoomEnemyPlace, CacatacEnemyState>> {
            [CacatacAction.Patrolling] = (settings, place, state) => {
                MoveCacatac(settings, place, state);
                MaybeStartCacatacAttack(settings, place, state);
            },
            [CacatacAction.Stopped] = static (_, _, _) => { }
        });

    private void RunCacatacMain(
        CacatacSpawnSettings cacatacSpawnSettings,
        RoomEnemyPlace place,
        CacatacEnemyState state) =>
        RunCacatacMainForCacatacAction[state.Action](
            cacatacSpawnSettings,
            place,
            state);

    /// <summary>
    /// The position moves first and the bounds are checked afterwards, so the enemy can pass a
    /// bound by up to one step before it turns. The tests differ: moving right it turns once X
    /// reaches RightPatrolX, but moving left it turns only once X is below LeftPatrolX. With bounds
    /// 68 and 132, X 132 turns it left, while X 68 keeps it moving left until it reaches 67.
    /// </summary>
    private static void MoveCacatac(
        CacatacSpawnSettings cacatacSpawnSettings,
        RoomEnemyPlace place,
        CacatacEnemyState state) {
        var movingRight = state.PatrolDirection == HorizontalDirection.Right;
        var velocityX = cacatacSpawnSettings.Speed;
        place.Position = place.Position.AdvanceX(
            TowardDirection.Toward(
                velocityX,
                state.PatrolDirection));

        if (movingRight) {
            if (place.Position.X.Whole >= state.RightPatrolX) {
                state.PatrolDirection = HorizontalDirection.Left;
            }
        } else if (place.Position.X.Whole < state.LeftPatrolX) {
            state.PatrolDirection = HorizontalDirection.Right;
        }
    }

    private void MaybeStartCacatacAttack(
        CacatacSpawnSettings cacatacSpawnSettings,
        RoomEnemyPlace place,
        CacatacEnemyState state) {
        // The attack definitions decide from a fresh random value and the frame counter whether an
        // attack starts on this tick. When it does not, the patrol continues unchanged.
        if (!CacatacAttackDefinitions.Attacks.IsTakenBy(
            _room.Random.Generate(),
            place.FrameCounter)) {
            return;
        }
        state.Action = CacatacAction.Stopped;
        // The attack segment matches the mounting, just as the floor or ceiling segment does at
        // spawn.
        SetCacatacAnimation(place, state, cacatacSpawnSettings.Mounting == CacatacMounting.Floor
            ? CacatacSegment.FloorAttack
            : CacatacSegment.CeilingAttack);
    }

    private static void RestoreCacatacPatrol(CacatacEnemyState state) => state.Action = CacatacAction.Patrolling;

    private void PlayCacatacSpikeSound() => _audio.QueueEnemySound(
        EnemySoundEffectDefinitions.CacatacSpikeSound,
        SoundRequestPriority.Normal);

    /// <summary>
    /// This replaces any current playback and restarts it from the given segment at this place.
    /// </summary>
    internal static void SetCacatacAnimation(
        RoomEnemyPlace place,
        CacatacEnemyState state,
        CacatacSegment segment) =>
        state.Playback = EnemyAnimationPlayback.Start(place, CacatacAnimations.StartingWith(segment));

    internal void RunCacatacMainAi(
        CacatacSpawnSettings cacatacSpawnSettings,
        RoomEnemyPlace place,
        CacatacEnemyState cacatacEnemyState) => RunCacatacMain(cacatacSpawnSettings, place, cacatacEnemyState);

    /// <summary>
    /// Every cue reached while advancing goes through ApplyCacatacCue with this occupant and place,
    /// so spikes spawn at the enemy's current position.
    /// </summary>
    internal void AdvanceCacatacTypedAnimation(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        CacatacEnemyState cacatacEnemyState) => EnemyAnimationPlayback.AdvanceApplyingCues(
        place,
        cacatacEnemyState,
        CacatacAnimations.Segments,
        state => state.Playback,
        (state, playback) => state.Playback = playback,
        (state, cue) => ApplyCacatacCue(occupant, place, state, cue));

    internal void SpawnCacatacSpike(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace source,
        CacatacSpikeDirection direction) {
        var spike = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.CacatacSpike,
            Spike,
            SpriteGraphics.SpawnedBy(occupant, source.Shading),
            new CacatacProjectileAnimation(direction));
        // When the engine returns null, no spike is set up and nothing else changes.
        if (spike == null) {
            return;
        }

        // The spike starts at the enemy's position and takes the fixed velocity for its direction.
        spike.Position = source.Position;
        spike.Velocity = CacatacSpikes.Velocity(direction);
    }

    internal static void FlyCacatacSpike(
        EnemyProjectile projectile,
        Position16<RoomPixels> camera) {
        // X and Y are advanced separately by the velocity converted to 16.16 deltas, and then the
        // spike is checked against the camera for deletion.
        projectile.Position = projectile.Position.AdvanceX(projectile.Velocity.X.ToSixteenSixteenDelta());
        projectile.Position = projectile.Position.AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta());
        EnemyView.DeleteOutside(projectile, camera);
    }
}
