/*
 * Moves Samus's beam and missile shots one axis at a time and works out what they hit in the
 * room's collision grid. Each move advances the position along one axis, then scans the blocks
 * under the shot's leading edge. A per-block reaction decides solidity, handles square and
 * non-square slopes, and triggers shootable blocks, doors, gates and room objects. Ordinary beams
 * report whether they hit, so RunInitialBeamCollision can turn the beam into an explosion through
 * KillBeam. Wave shots run the same reactions but are never stopped by terrain. The instance
 * members only add impact sound, earthquakes and animation clearing around the static scanning.
 */
using System;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial class ProjectileTerrainCollision
{
    /// <summary>
    /// A negative X velocity of one finest step. The scans pick the leading edge from the sign of
    /// the velocity, so this makes a left-firing beam test its left edge.
    /// </summary>
    private static readonly SignedEightEight LeftScanVelocity = -SignedEightEight.FinestStep;
    private readonly ProjectileAnimation _animation;
    private readonly ProjectileEarthquakes _earthquakes;
    private readonly ProjectileImpactAudio _impactAudio;
    /// <summary>
    /// Merges a block with its right-hand neighbour when a wave read straddles two blocks; it is
    /// handed to the static horizontal wave scan.
    /// </summary>
    private readonly StraddledTerrain<RoomTerrainBlock> _straddledTerrain;

    internal ProjectileTerrainCollision(
        ProjectileAnimation animation,
        ProjectileEarthquakes earthquakes,
        ProjectileImpactAudio impactAudio,
        StraddledTerrain<RoomTerrainBlock> straddledTerrain)
    {
        _animation = animation;
        _earthquakes = earthquakes;
        _impactAudio = impactAudio;
        // Only the straddled-terrain source is null-checked. The other services are stored as
        // given and are used only by the beam and missile kill paths.
        _straddledTerrain = Ensure.NotNull(straddledTerrain, nameof(straddledTerrain));
    }

    internal static bool MoveHorizontally(SamusTerrain terrain, SamusProjectileOccupant held)
    {
        SamusProjectile projectile = held.Projectile;
        // Only X moves here; Y is left to MoveVertically, so a diagonal shot is resolved one axis
        // at a time.
        held.Position = projectile.Position.AdvanceX(projectile.Velocity.X.ToSixteenSixteenDelta());
        return ScanHorizontalShotReactions(terrain, held);
    }

    internal void MoveWaveShotHorizontally(
        SamusTerrain terrain,
        SamusProjectileOccupant held)
    {
        SamusProjectile projectile = held.Projectile;
        held.Position = projectile.Position.AdvanceX(projectile.Velocity.X.ToSixteenSixteenDelta());
        // The wave scan's reactions still fire but nothing is returned, because wave shots are not
        // stopped by terrain.
        ScanHorizontalWaveShotReactions(terrain, held, _straddledTerrain);
    }

    /// <summary>
    /// Returns true only when a non-wave beam hit terrain and was turned into an explosion.
    /// Horizontal is checked first, and vertical runs only if that found no hit, so a diagonal shot
    /// that hits on X never scans Y.
    /// </summary>
    internal bool RunInitialBeamCollision(
        SamusTerrain terrain,
        SamusProjectileOccupant held,
        bool waveBeam)
    {
        SamusProjectile projectile = held.Projectile;
        // A left-firing beam gets the smallest negative X step. Every other direction gets zero,
        // which is not negative, so the scans use the right and bottom edges.
        held.Velocity = new PixelVelocity<RoomPixels>(
            projectile.Direction is SamusProjectileDirection.Left
                ? LeftScanVelocity
                : default,
            default);
        SamusProjectileDirectionAxes axes = SamusProjectileDirectionDefinitions.Axes(
            projectile.Direction);
        bool hitBlock = false;
        if (axes.MovesHorizontally)
        {
            bool code = false;
            if (waveBeam)
            {
                MoveWaveShotHorizontally(terrain, held);
            }
            else
            {
                code = MoveHorizontally(terrain, held);
            }

            // This is a non-short-circuit & on bools; a wave move never counts as a hit because
            // its call returns nothing.
            hitBlock = !waveBeam & code;
        }

        if (!hitBlock && axes.MovesVertically)
        {
            bool code = MoveVertically(terrain, held, waveBeam);
            hitBlock = !waveBeam & code;
        }

        // hitBlock can only be true for a non-wave beam, so the impact sound and explosion are
        // requested only for ordinary beams.
        if (!waveBeam & hitBlock)
        {
            KillBeamOnBlockCollision(held);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Vertical counterpart of MoveHorizontally; the optional flag lets the same call serve wave
    /// shots, which always return false.
    /// </summary>
    internal static bool MoveVertically(
        SamusTerrain terrain,
        SamusProjectileOccupant held,
        bool waveBeam = false)
    {
        SamusProjectile projectile = held.Projectile;
        held.Position = projectile.Position.AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta());
        if (waveBeam)
        {
            ScanVerticalWaveShotReactions(terrain, held);
            return false;
        }

        return ScanVerticalShotReactions(terrain, held);
    }

    internal static bool ScanHorizontalShotReactions(
        SamusTerrain terrain,
        SamusProjectileOccupant held)
    {
        SamusProjectile projectile = held.Projectile;
        // Block rows under the shot's top edge (centre minus radius) and bottom edge (centre plus
        // radius minus one, the last pixel inside the shot).
        int firstCross = RoomGridConversions.PixelToBlock(TerrainScanEdges.Edge(
            projectile.Position.Y.Whole - projectile.Radius.Y));
        int lastCross = RoomGridConversions.PixelToBlock(TerrainScanEdges.Edge(
            projectile.Position.Y.Whole + projectile.Radius.Y - 1));
        // The barrier is the leading X pixel: the left edge when moving left, otherwise the last
        // pixel of the right edge.
        int barrier = projectile.Velocity.X.IsNegative
            ? TerrainScanEdges.Edge(projectile.Position.X.Whole - projectile.Radius.X)
            : TerrainScanEdges.Edge(projectile.Position.X.Whole + projectile.Radius.X - 1);
        int along = RoomGridConversions.PixelToBlock(barrier);
        // A leading column or a row at or past the room's size means no block is tested and the
        // shot is not stopped.
        if (along >= terrain.Level.Size.X || firstCross >= terrain.Level.Size.Y
            || lastCross >= terrain.Level.Size.Y)
        {
            return false;
        }

        // Starts true and turns false when any block in the column is not a hit. The scan
        // therefore returns true only if every block reported a hit, or if a block ended the span
        // early. Example: rows 3 and 4, with row 3 solid and row 4 empty, give false.
        bool restartScan = true;
        int lastIndex = lastCross - firstCross;
        for (int crossIndex = firstCross; crossIndex <= lastCross; crossIndex++)
        {
            RoomCollisionBlock block = terrain.Level.GetCollisionBlock(
                new Position16<RoomBlocks>(along, crossIndex));
            ShotSpan span = ShotSpan.At(
                crossIndex - firstCross,
                lastIndex,
                barrier);
            if (!RunShotReaction(
                terrain,
                held,
                block,
                span,
                out bool endSpan,
                Axis.Horizontal))
            {
                // The loop keeps going after a miss, so every later block still gets its shootable
                // or trigger reaction.
                restartScan = false;
            }

            // A block that ends the span (a non-square slope hit or a probe spawn) stops the scan
            // at once and counts as a hit, even if earlier blocks missed.
            if (endSpan)
            {
                return true;
            }
        }

        return restartScan;
    }

    /// <summary>
    /// Same rule as the horizontal scan with the axes swapped: the leading row comes from the sign
    /// of the Y velocity, and the loop walks the columns under the shot's left and right edges.
    /// </summary>
    internal static bool ScanVerticalShotReactions(
        SamusTerrain terrain,
        SamusProjectileOccupant held)
    {
        SamusProjectile projectile = held.Projectile;
        int firstCross = RoomGridConversions.PixelToBlock(TerrainScanEdges.Edge(
            projectile.Position.X.Whole - projectile.Radius.X));
        int lastCross = RoomGridConversions.PixelToBlock(TerrainScanEdges.Edge(
            projectile.Position.X.Whole + projectile.Radius.X - 1));
        int barrier = projectile.Velocity.Y.IsNegative
            ? TerrainScanEdges.Edge(projectile.Position.Y.Whole - projectile.Radius.Y)
            : TerrainScanEdges.Edge(projectile.Position.Y.Whole + projectile.Radius.Y - 1);
        int along = RoomGridConversions.PixelToBlock(barrier);
        // The bounds swap here: the leading row is checked against the room height and the columns
        // against its width.
        if (along >= terrain.Level.Size.Y || firstCross >= terrain.Level.Size.X
            || lastCross >= terrain.Level.Size.X)
        {
            return false;
        }

        bool restartScan = true;
        int lastIndex = lastCross - firstCross;
        for (int crossIndex = firstCross; crossIndex <= lastCross; crossIndex++)
        {
            RoomCollisionBlock block = terrain.Level.GetCollisionBlock(
                new Position16<RoomBlocks>(crossIndex, along));
            ShotSpan span = ShotSpan.At(
                crossIndex - firstCross,
                lastIndex,
                barrier);
            if (!RunShotReaction(
                terrain,
                held,
                block,
                span,
                out bool endSpan,
                Axis.Vertical))
            {
                restartScan = false;
            }

            if (endSpan)
            {
                return true;
            }
        }

        return restartScan;
    }

    /// <summary>
    /// Where a block sits in the run of blocks crossed by the shot's edge. Square slopes use it to
    /// know which halves of the block the shot covers.
    /// </summary>
    private enum SpanPlace
    {
        Only,
        First,
        Middle,
        Last,
    }

    private readonly record struct ShotSpan(SpanPlace Place, int TargetBoundary)
    {
        /// <summary>
        /// A single block is Only, even though its index is both 0 and the last. Otherwise index 0
        /// is First and the final index is Last. Example: lastIndex 2 gives First, Middle, Last for
        /// indices 0, 1, 2.
        /// </summary>
        internal static ShotSpan At(int index, int lastIndex, int targetBoundary) =>
            new(
                lastIndex == 0 ? SpanPlace.Only
                : index == 0 ? SpanPlace.First
                : index == lastIndex ? SpanPlace.Last : SpanPlace.Middle,
                targetBoundary);
    }

    /// <summary>
    /// Decides whether a beam hits a block split into quarter squares by testing only the quarters
    /// that the shot's extent overlaps across its direction of travel.
    /// </summary>
    private static bool SquareSlopeShotReaction(
        SamusProjectileOccupant held,
        RoomCollisionBlock block,
        SquareSlopeShape shape,
        ShotSpan span,
        Axis axis)
    {
        bool Solid(SquareSlopeQuadrant quadrant) => SquareSlopes.IsSolid(shape, quadrant);

        SamusProjectile projectile = held.Projectile;
        // Missile families are rejected with an exception; only beams are expected on this path.
        if (held.Type.IsFamily(SamusProjectileFamily.Missile)
            || held.Type.IsFamily(SamusProjectileFamily.SuperMissile))
        {
            throw new InvalidOperationException(
                "Missile reached the beam square-slope shot reaction.");
        }

        if (axis is Axis.Horizontal)
        {
            // For horizontal travel, the column half comes from the leading X pixel, starting in
            // the top row. OtherRow gives the bottom quarter of the same column.
            SquareSlopeQuadrant atSpan = SquareSlopeQuadrant.Showing(
                block.Behavior,
                SquareSlopeQuadrant.ColumnFor(span.TargetBoundary),
                SquareSlopeRowHalf.Top);
            // firstInUpper is true when the top edge lies in the second half of its block; the
            // first block is then only covered in its lower quarter.
            bool firstInUpper = RoomGridConversions.InSecondHalfOfBlock(
                projectile.Position.Y.Whole - projectile.Radius.Y);
            // lastInLower is true when the bottom edge reaches the second half of its block, so
            // that block's lower quarter is covered too.
            bool lastInLower = RoomGridConversions.InSecondHalfOfBlock(
                projectile.Position.Y.Whole + projectile.Radius.Y - 1);
            // Only tests the top quarter when the top edge is in the first half, and the bottom
            // quarter when the bottom edge reaches the second half. First and Last drop the
            // quarter their edge does not reach, and Middle blocks are fully covered. Example: a
            // Last block whose bottom edge is in the first half checks only its top quarter.
            return span.Place switch
            {
                SpanPlace.Only => (!firstInUpper && Solid(atSpan))
                    || (lastInLower && Solid(atSpan.OtherRow)),
                SpanPlace.Last => lastInLower ? Solid(atSpan) || Solid(atSpan.OtherRow) : Solid(atSpan),
                SpanPlace.First => !firstInUpper ? Solid(atSpan) || Solid(atSpan.OtherRow) : Solid(atSpan.OtherRow),
                SpanPlace.Middle => Solid(atSpan) || Solid(atSpan.OtherRow),
                _ => throw new InvalidOperationException($"Undefined {nameof(SpanPlace)} {span.Place}."),
            };
        }

        // Vertical travel mirrors this: the row half comes from the leading Y pixel, starting in
        // the left column, and the left and right edges decide which columns count.
        SquareSlopeQuadrant atCrossing = SquareSlopeQuadrant.Showing(
            block.Behavior,
            SquareSlopeColumnHalf.Left,
            SquareSlopeQuadrant.RowFor(span.TargetBoundary));
        bool firstInLeft = RoomGridConversions.InSecondHalfOfBlock(
            projectile.Position.X.Whole - projectile.Radius.X);
        bool lastInRight = RoomGridConversions.InSecondHalfOfBlock(
            projectile.Position.X.Whole + projectile.Radius.X - 1);
        return span.Place switch
        {
            SpanPlace.Only => (!firstInLeft && Solid(atCrossing))
                || (lastInRight && Solid(atCrossing.OtherColumn)),
            SpanPlace.Last => lastInRight ? Solid(atCrossing) || Solid(atCrossing.OtherColumn) : Solid(atCrossing),
            SpanPlace.First => !firstInLeft
                ? Solid(atCrossing) || Solid(atCrossing.OtherColumn)
                : Solid(atCrossing.OtherColumn),
            SpanPlace.Middle => Solid(atCrossing) || Solid(atCrossing.OtherColumn),
            _ => throw new InvalidOperationException($"Undefined {nameof(SpanPlace)} {span.Place}."),
        };
    }

    /// <summary>
    /// Returns whether a block counts as a hit for the shot and runs any side effect the block has.
    /// endSpan is set when the calling scan must stop immediately.
    /// </summary>
    private static bool RunShotReaction(
        SamusTerrain terrain,
        SamusProjectileOccupant held,
        RoomCollisionBlock block,
        ShotSpan span,
        out bool endSpan,
        Axis axis = Axis.Horizontal)
    {
        SamusProjectile projectile = held.Projectile;
        endSpan = false;
        // A block the terrain does not resolve is a miss.
        if (terrain.Meet(block) is not { } metBlock)
        {
            return false;
        }

        // The checks below use the resolved block, not the raw grid block passed in.
        block = metBlock.Block;
        if (block.CollisionType is RoomCollisionType.Slope
            && block.Behavior.Slope is
            {
                Shape.SquareQuarters: { } square,
            })
        {
            return SquareSlopeShotReaction(held, block, square, span, axis);
        }

        if (block.CollisionType is RoomCollisionType.Slope
            && block.Behavior.Slope is { IsNonSquare: true } slope)
        {
            // A non-square slope only counts in the block whose row (horizontal travel) or column
            // (vertical travel) holds the shot's centre. Other blocks crossed by the edge are
            // misses.
            int sharedCellWithinPlane = axis is Axis.Horizontal
                ? RoomGridConversions.PixelToBlock(projectile.Position.Y.Whole)
                : RoomGridConversions.PixelToBlock(projectile.Position.X.Whole);
            int slopeCrossCell = axis is Axis.Horizontal
                ? block.At.Y
                : block.At.X;
            if (sharedCellWithinPlane != slopeCrossCell)
            {
                return false;
            }

            // Both offsets use the shot's centre rather than its edge, and each is mirrored when
            // the slope flips on that axis.
            int miss = RoomGridConversions.OffsetWithinBlock(
                projectile.Position.X.Whole,
                slope.FlipsHorizontally);
            int shotCrossWithinCell = RoomGridConversions.OffsetWithinBlock(
                projectile.Position.Y.Whole,
                slope.FlipsVertically);
            // It is a hit when the slope's height at the column offset is at or below the centre's
            // offset within the cell. Example: height 10 with offset 12 hits, but offset 8 misses.
            // A hit also ends the span.
            bool slopeInHitSpan = slope.Shape.HeightAt(miss) <= shotCrossWithinCell;
            endSpan = slopeInHitSpan;
            return slopeInHitSpan;
        }

        // Side effects only run when the met block has a reacting room. Without one, shootable
        // blocks fall through to the plain solidity test at the end.
        if (metBlock.Reacting is { } reacting)
        {
            RoomTerrain reactingTerrain = reacting.Room;
            if (block.CollisionType is RoomCollisionType.ShootableBlock
                && block.Behavior.Shootable is ShootableReaction.CollectibleTrigger)
            {
                // Collectible triggers notify the room's collectibles and always count as a hit.
                reactingTerrain.RoomObjects.CollectibleObjects.NotifyCollectibleProjectileHit(block.At);
                return true;
            }

            if (block.CollisionType is RoomCollisionType.SolidBlock
                && block.Behavior.Shootable is ShootableReaction.ResidentObjectTrigger)
            {
                // Resident-object triggers on solid blocks notify the room objects and always
                // count as a hit.
                NotifyResidentProjectileHit(
                    reactingTerrain.RoomObjects,
                    block,
                    projectile.StrikingType);
                return true;
            }

            if (block.CollisionType is RoomCollisionType.ShootableAir or RoomCollisionType.ShootableBlock
                && block.Behavior.Shootable is ShootableReaction.CollisionProbe)
            {
                // For a probe, the spawn's result decides whether the scan stops. The hit counts
                // only for a ShootableBlock; ShootableAir never blocks the shot.
                endSpan = reactingTerrain.RoomObjects.BlockReactions.TrySpawnProjectileShotBlock(
                    terrain.Level,
                    block.At,
                    ShotBlockReactions.ShotBlocks[ShootableReaction.CollisionProbe],
                    BlockStrike.By(projectile.StrikingType),
                    block.CollisionType is RoomCollisionType.ShootableBlock);
                return block.CollisionType is RoomCollisionType.ShootableBlock;
            }

            // Any other shootable reaction is spawned, and again only ShootableBlock counts as a
            // hit.
            if (block.CollisionType is RoomCollisionType.ShootableAir or RoomCollisionType.ShootableBlock)
            {
                TrySpawnShootableReaction(reactingTerrain, held, block);
                return block.CollisionType is RoomCollisionType.ShootableBlock;
            }
        }

        // Every remaining block is a hit exactly when its collision type is a solid kind.
        return block.CollisionType.IsSolidKind();
    }

    /// <summary>
    /// Picks the reaction a shot triggers on a shootable block. The checks run in order and the
    /// first match returns, so a downward gate trigger wins over a resident-object trigger, which
    /// wins over a blue door.
    /// </summary>
    internal static void TrySpawnShootableReaction(
        RoomTerrain terrain,
        SamusProjectileOccupant held,
        RoomCollisionBlock block)
    {
        SamusProjectile projectile = held.Projectile;
        if (block.CollisionType is RoomCollisionType.ShootableBlock
            && block.Behavior.TryGetDownwardGateTrigger(out _))
        {
            terrain.RoomObjects.Gates.SpawnDownwardGateTrigger(
                terrain.Level,
                block.At,
                block.Behavior,
                BlockStrike.By(projectile.StrikingType));
            return;
        }

        if (block.Behavior.Shootable is ShootableReaction.ResidentObjectTrigger)
        {
            NotifyResidentProjectileHit(
                terrain.RoomObjects,
                block,
                projectile.StrikingType);
            return;
        }

        if (block.Behavior.TryGetBlueDoorOrientation(out _))
        {
            terrain.RoomObjects.DoorObjects.SpawnBlueDoorOpening(
                terrain.Level,
                block.At,
                block.Behavior,
                BlockStrike.By(projectile.StrikingType));
            return;
        }

        // Shootable reactions not listed in this switch do nothing.
        switch (block.Behavior.Shootable)
        {
            case ShootableReaction.AnimalEscape:
                terrain.RoomObjects.BlockReactions.TrySpawnAnimalEscape(
                    terrain.Level,
                    block.At,
                    BlockStrike.By(projectile.StrikingType));
                break;
            case ShootableReaction.CollisionProbe:
            case ShootableReaction.NothingWhenSolid:
            case var reaction when ShotBlockReactions.IsWeaponReaction(reaction):
                // Reactions with no entry in the shot-block table spawn nothing.
                if (ShotBlockReactions.ShotBlocks.TryGetValue(
                    block.Behavior.Shootable,
                    out ShotBlock shotBlock))
                {
                    terrain.RoomObjects.BlockReactions.TrySpawnProjectileShotBlock(
                        terrain.Level,
                        block.At,
                        shotBlock,
                        BlockStrike.By(projectile.StrikingType),
                        block.CollisionType is RoomCollisionType.ShootableBlock);
                }

                break;
        }
    }

    /// <summary>
    /// Both RunShotReaction and TrySpawnShootableReaction report resident triggers through this,
    /// tagging the strike with the projectile's striking type.
    /// </summary>
    private static void NotifyResidentProjectileHit(
        ISamusRoomObjects roomObjects,
        RoomCollisionBlock block,
        SamusProjectileType projectileType) =>
        roomObjects.ProjectileTriggers.NotifyResidentProjectileHit(
            block.At,
            BlockStrike.By(projectileType));

    /// <summary>
    /// Plays the beam impact sound, then turns the beam into an explosion.
    /// </summary>
    internal void KillBeamOnBlockCollision(SamusProjectileOccupant held)
    {
        SamusProjectile _ = held.Projectile;
        _impactAudio.RequestBeamImpactSound();
        KillBeam(held);
    }

    /// <summary>
    /// Moves the shot by its radius in each direction of travel, so the explosion sits on the
    /// leading edge; a diagonal shot shifts on both axes. Example: a right-and-up shot with radius
    /// (4, 2) moves 4 right and 2 up.
    /// </summary>
    internal static void KillBeam(SamusProjectileOccupant held)
    {
        SamusProjectile projectile = held.Projectile;
        SamusProjectileDirectionAxes axes = SamusProjectileDirectionDefinitions.Axes(
            projectile.Direction);
        if (axes.Horizontal == HorizontalDirection.Right)
        {
            held.Position += new Offset16<RoomPixels>(projectile.Radius.X, 0);
        }
        else if (axes.Horizontal == HorizontalDirection.Left)
        {
            held.Position -= new Offset16<RoomPixels>(projectile.Radius.X, 0);
        }

        if (axes.Vertical == VerticalDirection.Up)
        {
            held.Position -= new Offset16<RoomPixels>(0, projectile.Radius.Y);
        }
        else if (axes.Vertical == VerticalDirection.Down)
        {
            held.Position += new Offset16<RoomPixels>(0, projectile.Radius.Y);
        }

        // The shot becomes a beam explosion: a new family, the explosion animation from its start,
        // explosion damage, and its behaviour cleared.
        held.Type = held.Type.AsFamily(SamusProjectileFamily.BeamExplosion);
        held.Animation = SamusProjectilePlayback.Start(SamusProjectileSegment.BeamExplosion);
        held.Damage = SamusProjectileDamageDefinitions.ExplosionDamage;
        held.Behavior = null;
    }

    /// <summary>
    /// Ends a missile. Bombs and shots that are already explosions are only cleared through the
    /// animation service, with no sound.
    /// </summary>
    internal void KillMissile(
        SamusProjectileOccupant held,
        SamusBombProjectileSystem samusBombs)
    {
        SamusProjectile projectile = held.Projectile;
        if (held.Type.Family.IsBombOrExplosion)
        {
            _animation.ClearProjectile(projectile);
            return;
        }

        _impactAudio.RequestMissileImpactSound();
        // Read before the type change below, which replaces the super missile family with the
        // explosion family.
        bool super = held.Type.IsFamily(SamusProjectileFamily.SuperMissile);
        held.Type = held.Type.AsFamily(SamusProjectileFamily.MissileExplosion);
        held.Animation = SamusProjectilePlayback.Start(
            super ? SamusProjectileSegment.SuperMissileExplosion : SamusProjectileSegment.MissileExplosion);
        held.Damage = SamusProjectileDamageDefinitions.ExplosionDamage;
        held.Behavior = null;
        if (super)
        {
            _earthquakes.RequestSuperMissileEarthquake(SuperMissileDefinitions.WallImpactEarthquake);
        }

        // Lowers the shared cooldown to the cap when it is above it and never raises it. Example:
        // a timer above the cap drops to the cap, while one at or below the cap is left alone.
        if (samusBombs.CooldownTimer > SamusProjectileCooldownDefinitions.WallImpactCooldownCap)
        {
            samusBombs.SetSharedCooldown(SamusProjectileCooldownDefinitions.WallImpactCooldownCap);
        }
    }

    /// <summary>
    /// Walks every block row the wave shot touches at its leading column and runs the reactions,
    /// ignoring whether the blocks are solid.
    /// </summary>
    internal static void ScanHorizontalWaveShotReactions(
        SamusTerrain terrain,
        SamusProjectileOccupant held,
        StraddledTerrain<RoomTerrainBlock> straddledTerrain)
    {
        SamusProjectile projectile = held.Projectile;
        Ensure.NotNull(straddledTerrain, nameof(straddledTerrain));
        // Unlike the ordinary scan, these stay as pixel edges; the block count is derived from
        // them below.
        int firstCross = TerrainScanEdges.Edge(
            projectile.Position.Y.Whole - projectile.Radius.Y);
        int lastCross = TerrainScanEdges.Edge(
            projectile.Position.Y.Whole + projectile.Radius.Y - 1);
        // Counts the pixels from the start of the first block to the bottom edge and turns them
        // into extra whole blocks, so indices 0 through crossWholeBlocks cover every row the shot
        // touches.
        int beamCellCount = TerrainScanEdges.Edge(
            lastCross - RoomGridConversions.BlockStart(firstCross));
        int crossWholeBlocks = RoomGridConversions.WholeBlocksIn(beamCellCount);
        int barrier = TerrainScanEdges.Edge(projectile.Velocity.X.IsNegative
            ? projectile.Position.X.Whole - projectile.Radius.X
            : projectile.Position.X.Whole + projectile.Radius.X - 1);
        // More than 15 extra blocks, a centre before the room, or a centre or leading edge past
        // the room's last screen ends the scan with no reactions.
        if (crossWholeBlocks > 15
            || OffRoomPlaces.LiesBeforeRoom(projectile.Position.Y.Whole)
            || RoomGridConversions.PixelToScreen(projectile.Position.Y.Whole)
                >= RoomGridConversions.ScreensCovering(terrain.Level.Size.Y)
            || RoomGridConversions.PixelToScreen(barrier)
                >= RoomGridConversions.ScreensCovering(terrain.Level.Size.X))
        {
            return;
        }

        for (int index = 0; index <= crossWholeBlocks; index++)
        {
            WaveScanRead read = WaveScanRead.At(
                RoomGridConversions.ToRoomBlock(Position16<RoomPixels>.Of(barrier, firstCross)),
                terrain.Level.Size.X,
                index);
            Position16<RoomBlocks> cell = read.BlockIn(terrain.Level.Size.X);
            // Cells outside the room are skipped, and the scan goes on to the next index.
            if (!terrain.Level.Size.Contains(cell))
            {
                continue;
            }

            RoomCollisionBlock block = terrain.Level.GetCollisionBlock(cell);
            // A read that straddles two blocks merges this block's terrain with its right
            // neighbour's; stepping off the grid is unsupported and throws.
            if (read.StraddlesNext)
            {
                if (!terrain.Level.TryGridBlockStepped(
                    cell,
                    Offset16<RoomBlocks>.OneRight,
                    out Position16<RoomBlocks> neighbour))
                {
                    throw new NotSupportedException(
                        "A straddled Wave collision read crosses the room's grid.");
                }

                RoomCollisionBlock nextBlock = terrain.Level.GetCollisionBlock(neighbour);
                RoomTerrainBlock straddled = straddledTerrain.Straddling(
                    block.Terrain,
                    nextBlock.Terrain);
                // If the merged collision, together with this block's behaviour, has no block
                // kind, the read is skipped.
                if (!RoomBlockKind.TryOf(straddled.Collision, block.Behavior, out _))
                {
                    continue;
                }

                block = block.Straddled(straddled);
            }

            // The hit result is dropped: wave shots pass through terrain, but shootable blocks and
            // triggers still react.
            RunShotReaction(
                terrain,
                held,
                block,
                ShotSpan.At(index, crossWholeBlocks, barrier),
                out bool endSpan,
                Axis.Horizontal);
            // A span end (a slope hit or a probe) stops the scan.
            if (endSpan)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Runs the wave scan over the columns along the leading row, without the straddle merge or the
    /// check for a position before the room.
    /// </summary>
    internal static void ScanVerticalWaveShotReactions(SamusTerrain terrain, SamusProjectileOccupant held)
    {
        SamusProjectile projectile = held.Projectile;
        int firstCross = TerrainScanEdges.Edge(
            projectile.Position.X.Whole - projectile.Radius.X);
        int lastCross = TerrainScanEdges.Edge(
            projectile.Position.X.Whole + projectile.Radius.X - 1);
        int beamCellCount = TerrainScanEdges.Edge(
            lastCross - RoomGridConversions.BlockStart(firstCross));
        int crossWholeBlocks = RoomGridConversions.WholeBlocksIn(beamCellCount);
        // The size limit is checked before the barrier is computed; a shot that is too wide runs
        // no reactions.
        if (crossWholeBlocks > 15)
        {
            return;
        }

        int barrier = TerrainScanEdges.Edge(projectile.Velocity.Y.IsNegative
            ? projectile.Position.Y.Whole - projectile.Radius.Y
            : projectile.Position.Y.Whole + projectile.Radius.Y - 1);
        if (RoomGridConversions.PixelToScreen(projectile.Position.X.Whole)
                >= RoomGridConversions.ScreensCovering(terrain.Level.Size.X)
            || RoomGridConversions.PixelToScreen(barrier)
                >= RoomGridConversions.ScreensCovering(terrain.Level.Size.Y))
        {
            return;
        }

        // Cells are taken from this origin block by index, stepping with the room's width.
        Position16<RoomBlocks> scanOrigin = RoomGridConversions.ToRoomBlock(
            Position16<RoomPixels>.Of(firstCross, barrier));
        for (int index = 0; index <= crossWholeBlocks; index++)
        {
            Position16<RoomBlocks> cell = BlockScanCycle.BlockAlongRows(
                scanOrigin,
                terrain.Level.Size.X,
                index);
            if (!terrain.Level.Size.Contains(cell))
            {
                continue;
            }

            RunShotReaction(
                terrain,
                held,
                terrain.Level.GetCollisionBlock(cell),
                ShotSpan.At(index, crossWholeBlocks, barrier),
                out bool endSpan,
                Axis.Vertical);
            if (endSpan)
            {
                return;
            }
        }
    }
}
