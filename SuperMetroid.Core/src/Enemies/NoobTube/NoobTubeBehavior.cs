/*
 * Spawns and animates the debris of a cracking tube: cracks, glass shards and released air
 * bubbles. The outer class is the spawn factory for the tube-crack enemy definition.
 * SpawnNoobTubeProjectile allocates each piece as an enemy projectile through the shared
 * projectile engine, then seeds its per-projectile debris state and its position. The nested
 * behavior is the single shared owner of every piece. Animation cues switch a piece's motion, sway
 * angle or flicker mode, and Move applies the chosen motion each frame. A shard's horizontal place
 * lives in its debris state rather than in the projectile position, and pictures and cues read it
 * from there.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Chozo.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.NoobTube;

internal sealed partial class NoobTubeBehavior(
    EnemyRoomBinding room,
    EnemyProjectileEngine projectiles) : IEnemySpawnFactory<EnemySpawnSettings>
{
    /// <summary>
    /// Engine that hands out projectile slots; only SpawnNoobTubeProjectile uses it.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles = projectiles;

    /// <summary>
    /// One behavior instance is shared by every piece this enemy spawns, so its Pieces store holds
    /// the debris state of all of them, keyed by projectile.
    /// </summary>
    internal NoobTubeProjectileBehavior TubePieces { get; } = new NoobTubeProjectileBehavior(room);

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        // Each placed tube-crack occupant gets its own new crack entity; pieces are spawned
        // separately through SpawnNoobTubeProjectile.
        return EnemyOccupant.PlacedOnly(new NoobTubeCrackEntity(occupant, place, common));
    }

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        [EnemyDefinitionId.NoobTubeCrack];

    /// <summary>
    /// Static, so all pieces share one set of shaded tube-crack graphics.
    /// </summary>
    private static readonly SpriteGraphics TubePieceGraphics =
        SpriteGraphics.SharedIn(PictureShading.Shaded(ChozoAndTubeShades.TubeCracks));

    /// <summary>
    /// Built on first access and kept in the backing field; it is an instance member because the
    /// initializers use this instance's TubePieces store.
    /// </summary>
    private IdentityTable<NoobTubeProjectileDefinition, Action<NoobTubePiece, EnemyProjectile, Position16<RoomPixels>>>
        SpawnNoobTubeProjectileForNoobTubeProjectileDefinition =>
        field ??= new IdentityTable<NoobTubeProjectileDefinition, Action<NoobTubePiece, EnemyProjectile, Position16<RoomPixels>>>(
        new Dictionary<NoobTubeProjectileDefinition, Action<NoobTubePiece, EnemyProjectile, Position16<RoomPixels>>>
        {
            [NoobTubeProjectileDefinition.Crack] = (piece, projectile, place) =>
            {
                TubePieces.Pieces.Start(projectile, new NoobTubeDebrisState(place.X));
                // A crack takes both coordinates of the spawn place, so it appears exactly where
                // computed.
                projectile.Position = projectile.Position.WithWhole(place);
            },
            [NoobTubeProjectileDefinition.Shard] = (piece, projectile, place) =>
            {
                TubePieces.Pieces.Start(projectile, new NoobTubeDebrisState(place.X));
                // A shard takes only Y from the spawn place; its X is tracked in the debris state
                // seeded on the line above, and it flies with the piece's full velocity.
                projectile.Position = projectile.Position.WithWholeY(place.Y);
                projectile.Velocity = piece.Velocity;
            },
            [NoobTubeProjectileDefinition.ReleasedAirBubble] = (piece, projectile, place) =>
            {
                TubePieces.Pieces.Start(projectile, new NoobTubeDebrisState(place.X));
                projectile.Position = projectile.Position.WithWholeY(place.Y);
                // A bubble copies only the piece's Y velocity; the X velocity set at allocation is
                // kept, and its horizontal drift comes from the sway arc.
                projectile.Velocity = projectile.Velocity.WithY(piece.Velocity.Y);
            },
        });

    private static IdentityTable<NoobTubeProjectileDefinition, RoomEnemyProjectileKind> PieceKinds { get; } =
        new(new Dictionary<NoobTubeProjectileDefinition, RoomEnemyProjectileKind>
        {
            [NoobTubeProjectileDefinition.Crack] = RoomEnemyProjectileKind.NoobTubeCrack,
            [NoobTubeProjectileDefinition.Shard] = RoomEnemyProjectileKind.NoobTubeShard,
            [NoobTubeProjectileDefinition.ReleasedAirBubble] = RoomEnemyProjectileKind.NoobTubeReleasedAirBubble,
        });

    /// <summary>
    /// The 0 given to Match is passed as the second argument of each case, and both cases ignore
    /// it: a piece either starts its shared animation at a given segment or uses the flight
    /// animation of its shard.
    /// </summary>
    private static NoobTubePieceStartCases<int, Animation<NoobTubeProjectileSegment>> PieceStartAnimations { get; } =
        new(
            AtSegment: (start, _) =>
                NoobTubeProjectileAnimations.StartingAt[start.Segment],
            ShardFlight: (flight, _) =>
                NoobTubeProjectileAnimations.ShardAnimations[flight.Shard]);

    public void SpawnNoobTubeProjectile(NoobTubeProjectileRequest request)
    {
        var piece = request.Piece;
        var kind = PieceKinds[piece.Definition];
        var projectile = _projectiles.AllocateEnemyProjectile(
            kind,
            TubePieces,
            TubePieceGraphics,
            new NoobTubeProjectileAnimation(
                TubePieces,
                piece.Start.Match(PieceStartAnimations, 0)));
        // With no projectile allocated, nothing further happens: no debris state is started and
        // the piece is not placed.
        if (projectile is null)
            return;

        // The spawn place is the room-object block converted to room pixels, plus the piece's own
        // pixel offset from that block.
        var place = request.RoomObjectBlock.ToRoomPixels() + piece.Offset;
        SpawnNoobTubeProjectileForNoobTubeProjectileDefinition[piece.Definition](piece, projectile, place);
    }

    private static void DropNoobTubeCrack(EnemyProjectile projectile)
    {
        // Cracks fall at one constant rate defined for all tube debris, ignoring the projectile's
        // own velocity.
        projectile.Position = projectile.Position.AdvanceY(
            NoobTubeDebrisDefinitions.CrackFallVelocity.ToSixteenSixteenDelta());
    }

    private static void FlyNoobTubeShard(
        NoobTubeProjectileBehavior owner,
        EnemyProjectile projectile,
        int cameraY)
    {
        // X moves inside the debris state and Y moves on the projectile; the off-screen check
        // comes last, so it sees the new Y.
        AdvanceNoobTubeShardX(owner, projectile, projectile.Velocity.X);
        projectile.Position = projectile.Position.AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta());
        EnemyProjectileEngine.DeleteEnemyProjectileIfVerticallyOffScreen(projectile, cameraY);
    }

    private static void DropNoobTubeShard(
        NoobTubeProjectileBehavior owner,
        EnemyProjectile projectile,
        int cameraY)
    {
        // Falling shards replace their X velocity with the sway arc, taking one sway step per
        // frame.
        MoveNoobTubeProjectileHorizontallyAlongArc(owner, projectile, 1);
        projectile.Position = projectile.Position.AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta());
        EnemyProjectileEngine.DeleteEnemyProjectileIfVerticallyOffScreen(projectile, cameraY);
    }

    private static void DropNoobTubeBubble(
        NoobTubeProjectileBehavior owner,
        EnemyProjectile projectile)
    {
        // A bubble advances its sway two steps per frame, twice a falling shard's rate. The
        // vertical move then copies the swayed X into the position.
        MoveNoobTubeProjectileHorizontallyAlongArc(owner, projectile, 2);
        MoveNoobTubeBubbleVertically(owner, projectile);
    }

    private static void AdvanceNoobTubeShardX(
        NoobTubeProjectileBehavior owner,
        EnemyProjectile projectile,
        SignedEightEight velocity)
    {
        // Moves the debris-state X, not the projectile position, by a signed 8.8 velocity.
        var piece = owner.Pieces.Of(projectile);
        piece.X = piece.X.MovedBy(velocity);
    }

    internal static void MoveNoobTubeProjectileHorizontallyAlongArc(
        NoobTubeProjectileBehavior owner,
        EnemyProjectile projectile,
        int swaySteps)
    {
        var piece = owner.Pieces.Of(projectile);
        // The velocity comes from the angle before it is advanced, so the first frame uses the
        // starting sway angle.
        AdvanceNoobTubeShardX(owner, projectile, SwayVelocity(piece.SwayAngle));
        piece.AdvanceSway(swaySteps);
    }

    internal static SignedEightEight SwayVelocity(TrigonometryAngle angle) =>
        EnemyMath.SineVelocity(angle, 1).DividedRoundingDown(4);

    private static void MoveNoobTubeBubbleVertically(
        NoobTubeProjectileBehavior owner,
        EnemyProjectile projectile)
    {
        // Unlike shards, a bubble's projectile X is resynced from its debris state every frame, so
        // its drawn position follows the sway.
        projectile.Position = projectile.Position
            .AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta())
            .WithWholeX(owner.Pieces.Of(projectile).X.Whole);
    }

    internal sealed partial class NoobTubeProjectileBehavior(EnemyRoomBinding room)
        : EnemyProjectileMotionBehavior<NoobTubePieceMotion>
    {
        /// <summary>
        /// Per-projectile debris state: the tracked X, sway angle, hidden flag and flicker mode.
        /// </summary>
        internal EnemyProjectileStates<NoobTubeDebrisState> Pieces { get; } = new();

        internal override bool IsHidden(EnemyProjectile projectile) =>
            Pieces.Of(projectile).IsHidden;

        internal override IEnumerable<EnemyProjectileShownPicture> ShownPictures(EnemyProjectile projectile)
        {
            Ensure.NotNull(projectile, nameof(projectile));
            var state = Pieces.Of(projectile);
            // Custom pictures are only for flickering shards whose animation is showing a frame;
            // everything else falls back to the base pictures.
            if (projectile.Kind != RoomEnemyProjectileKind.NoobTubeShard
                || state.Flicker == NoobTubeShardFlicker.NotFlickering
                || projectile.Animation is not NoobTubeProjectileAnimation { Showing: { } frame })
                return base.ShownPictures(projectile);

            var column = state.X.Whole;
            var visible = new EnemyProjectileShownPicture(
                projectile.Position.Whole.WithX(column),
                frame.Shown);
            // In reflected mode, when the frame has a mirrored version, the shard is drawn twice:
            // at its own column and at the mirrored column.
            return state.Flicker == NoobTubeShardFlicker.Reflected
                && frame.Mirrored is { } mirrored
                    ? [visible, new EnemyProjectileShownPicture(
                        projectile.Position.Whole.WithX(MirrorColumn(column)),
                        mirrored)]
                    : [visible];
        }

        private static int MirrorColumn(int column) =>
            OffRoomPlaces.Place(256 - column);

        /// <summary>
        /// Maps each motion to its per-frame step. It is created lazily per instance because the
        /// entries pass this behavior as the owner.
        /// </summary>
        private IdentityTable<NoobTubePieceMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>>
            MoveForNoobTubePieceMotion =>
            field ??= new IdentityTable<NoobTubePieceMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>>(
                new Dictionary<NoobTubePieceMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>>
                {
                    [NoobTubePieceMotion.CrackFlickering] = (context, projectile) =>
                        FlickerNoobTubeCrack(projectile, context.ShortCounter),
                    [NoobTubePieceMotion.CrackFalling] = (context, projectile) =>
                        NoobTubeBehavior.DropNoobTubeCrack(projectile),
                    [NoobTubePieceMotion.ShardFlying] = (context, projectile) =>
                        FlyNoobTubeShard(this, projectile, context.Camera.Y),
                    [NoobTubePieceMotion.ShardFalling] = (context, projectile) =>
                        DropNoobTubeShard(this, projectile, context.Camera.Y),
                    [NoobTubePieceMotion.BubbleFalling] = (context, projectile) =>
                        DropNoobTubeBubble(this, projectile),
                    [NoobTubePieceMotion.BubbleFlying] = (context, projectile) =>
                        MoveNoobTubeBubbleVertically(this, projectile),
                });

        internal override void Move(EnemyProjectileMotionContext context, NoobTubePieceMotion motion)
        {
            var projectile = context.Projectile;
            // Each frame, the projectile's current motion picks its step from the table.
            MoveForNoobTubePieceMotion[motion](context, projectile);
        }

        internal void RunCue(
            EnemyProjectileCueContext context,
            NoobTubeProjectileCue cue,
            NoobTubeShardMirroring mirroring) =>
            ApplyNoobTubeProjectileCue(
                context.Projectile,
                context.ShortCounter,
                cue,
                Ensure.NotNull(mirroring, nameof(mirroring)));

        private void FlickerNoobTubeCrack(EnemyProjectile projectile, ShortFrameCount shortCounter)
        {
            // Cracks blink: they are hidden during the second half of each crack cadence period,
            // counted by the short frame counter.
            Pieces.Of(projectile).IsHidden = NoobTubeCadenceDefinitions.CrackHidden.IsInSecondHalfAt((int)shortCounter);
        }

        private IdentityTable<NoobTubeProjectileCueKind, Action<EnemyProjectile, NoobTubeShardMirroring, bool>>
            ApplyNoobTubeProjectileCueForNoobTubeProjectileCueKind =>
            field ??= new IdentityTable<NoobTubeProjectileCueKind, Action<EnemyProjectile, NoobTubeShardMirroring, bool>>(
                new Dictionary<NoobTubeProjectileCueKind, Action<EnemyProjectile, NoobTubeShardMirroring, bool>>
                {
                    [NoobTubeProjectileCueKind.FlickerReflected] = (projectile, mirroring, atOwnColumn) =>
                    {
                        var column = Pieces.Of(projectile).X.Whole;
                        projectile.Position = projectile.Position.WithWholeX(
                            atOwnColumn ? column : MirrorColumn(column));
                        mirroring.ShowsMirroredFrame = !atOwnColumn;
                        Pieces.Of(projectile).Flicker = NoobTubeShardFlicker.Reflected;
                    },
                    [NoobTubeProjectileCueKind.FlickerHidden] = (projectile, mirroring, atOwnColumn) =>
                    {
                        projectile.Position = projectile.Position.WithWholeX(Pieces.Of(projectile).X.Whole);
                        // In hiding mode the shard stays at its own column and is hidden on the
                        // other frames, so it blinks in place.
                        Pieces.Of(projectile).IsHidden = !atOwnColumn;
                        Pieces.Of(projectile).Flicker = NoobTubeShardFlicker.Hiding;
                    },
                    [NoobTubeProjectileCueKind.AssignShardFallingAngle] = (projectile, mirroring, atOwnColumn) =>
                    {
                        Pieces.Of(projectile).StartSway(
                            NoobTubeDebrisDefinitions.FallingSwayStart.Of(room.Random.Generate()));
                        projectile.Velocity = projectile.Velocity.WithY(NoobTubeDebrisDefinitions.ShardFallYVelocity);
                    },
                    [NoobTubeProjectileCueKind.AssignBubbleFallingAngle] = (projectile, mirroring, atOwnColumn) =>
                        Pieces.Of(projectile).StartSway(
                            NoobTubeDebrisDefinitions.FallingSwayStart.Of(room.Random.Generate())),
                    [NoobTubeProjectileCueKind.StartCrackFlicker] = (projectile, mirroring, atOwnColumn) =>
                        projectile.StartMotion(this, NoobTubePieceMotion.CrackFlickering),
                    [NoobTubeProjectileCueKind.StartCrackFall] = (projectile, mirroring, atOwnColumn) =>
                        projectile.StartMotion(this, NoobTubePieceMotion.CrackFalling),
                    [NoobTubeProjectileCueKind.StartShardFall] = (projectile, mirroring, atOwnColumn) =>
                        projectile.StartMotion(this, NoobTubePieceMotion.ShardFalling),
                    [NoobTubeProjectileCueKind.StartBubbleRise] = (projectile, mirroring, atOwnColumn) =>
                        projectile.StartMotion(this, NoobTubePieceMotion.BubbleFlying),
                    [NoobTubeProjectileCueKind.StartBubbleFall] = (projectile, mirroring, atOwnColumn) =>
                        projectile.StartMotion(this, NoobTubePieceMotion.BubbleFalling),
                    [NoobTubeProjectileCueKind.Delete] = (projectile, mirroring, atOwnColumn) =>
                        projectile.Delete(),
                });

        private void ApplyNoobTubeProjectileCue(
            EnemyProjectile projectile,
            ShortFrameCount shortCounter,
            NoobTubeProjectileCue cue,
            NoobTubeShardMirroring mirroring)
        {
            // Own-column frames are the second half of the debris cadence period. This flag is
            // computed for every cue, though only the two flicker cues read it.
            var atOwnColumn = NoobTubeCadenceDefinitions.DebrisAtOwnColumn.IsInSecondHalfAt((int)shortCounter);
            ApplyNoobTubeProjectileCueForNoobTubeProjectileCueKind[cue.Kind](projectile, mirroring, atOwnColumn);
        }

        /// <summary>
        /// Maps each projectile kind to the motion it starts with. Shards begin flying at once,
        /// while cracks and bubbles have none until a cue starts one.
        /// </summary>
        private static readonly Dictionary<RoomEnemyProjectileKind, NoobTubePieceMotion?> StartingMotions = new()
        {
            [RoomEnemyProjectileKind.NoobTubeShard] = NoobTubePieceMotion.ShardFlying,
            [RoomEnemyProjectileKind.NoobTubeCrack] = null,
            [RoomEnemyProjectileKind.NoobTubeReleasedAirBubble] = null,
        };
    }
}
