/*
 * Advances each Samus shot by one frame. A spent shot is only cleared; otherwise a trail may
 * spawn, velocity grows by a per-direction acceleration, the shot moves along its axes with
 * terrain tests, and it is cleared once it leaves a window around the camera. Beams and wave beams
 * rely on ProjectileTerrainCollision for moves and kills, while missiles and super missiles run
 * their own point test against block collision types and slope shapes. A super missile claims a
 * second pool slot as a link on its ignition frame, records that slot in its state, and
 * repositions the link behind itself on each axis it moves along. The super missile clearing paths
 * clear every SuperMissile-family shot in the pool, so owner and link vanish together.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>Per-shot fly routines for beams, missiles, super missiles and their links.</summary>
internal sealed partial class ProjectileMotion : IStateGraphNode
{
    /// <summary>
    /// _animation clears shots, _pool supplies the slot for super missile links and counts them,
    /// _terrainCollision kills shots that hit terrain, and _trails spawns trail effects.
    /// </summary>
    private readonly ProjectileAnimation _animation;
    private readonly SamusShotPool _pool;
    private readonly ProjectileTerrainCollision _terrainCollision;
    private readonly ProjectileTrails _trails;

    internal ProjectileMotion(
        ProjectileAnimation animation,
        SamusShotPool pool,
        ProjectileTerrainCollision terrainCollision,
        ProjectileTrails trails)
    {
        _animation = animation;
        _pool = pool;
        _terrainCollision = terrainCollision;
        _trails = trails;
    }

    /// <summary>
    /// The plain beam routine applies one beam acceleration for its direction, then moves it
    /// horizontally and vertically, and kills it on a block hit.
    /// </summary>
    internal void FlyBeam(
        SamusTerrain terrain,
        SamusProjectileOccupant held,
        Position16<RoomPixels> cameraPosition)
    {
        SamusProjectile shot = held.Projectile;
        // A spent shot is cleared and returns at once, so it gets no trail, movement or window
        // check this frame.
        if (shot.IsSpent)
        {
            _animation.ClearProjectile(shot);
            return;
        }

        // The argument is the trail interval: plain beams and missiles pass 4, super missiles 2,
        // and wave beams take theirs from the caller.
        if (shot.CountsDownToTrail(4))
        {
            _trails.SpawnTrail(held);
        }

        Accelerate(held, SamusProjectileAccelerations.For(shot.Direction).Beam);
        SamusProjectileDirectionAxes axes = SamusProjectileDirectionDefinitions.Axes(shot.Direction);
        // The horizontal move runs first; if it reports a hit, the || short-circuits, so the
        // vertical move is skipped and the beam is killed once.
        if (axes.MovesHorizontally && ProjectileTerrainCollision.MoveHorizontally(terrain, held)
            || axes.MovesVertically && ProjectileTerrainCollision.MoveVertically(terrain, held, false))
        {
            _terrainCollision.KillBeamOnBlockCollision(held);
        }

        DeleteIfOutsideMovementWindow(held, cameraPosition);
    }

    /// <summary>
    /// Differs from FlyHyperBeam only in spawning trails at the caller's interval; both then move
    /// through RunWaveBeamShared.
    /// </summary>
    internal void FlyWaveBeam(
        SamusTerrain terrain,
        SamusProjectileOccupant held,
        Position16<RoomPixels> cameraPosition,
        int trailInterval)
    {
        SamusProjectile shot = held.Projectile;
        if (shot.IsSpent)
        {
            _animation.ClearProjectile(shot);
            return;
        }

        if (shot.CountsDownToTrail(trailInterval))
        {
            _trails.SpawnTrail(held);
        }

        RunWaveBeamShared(terrain, held, cameraPosition);
    }

    /// <summary>The hyper fly routine: no trail ever spawns and the move steps run unconditionally.</summary>
    internal void FlyHyperBeam(
        SamusTerrain terrain,
        SamusProjectileOccupant held,
        Position16<RoomPixels> cameraPosition)
    {
        SamusProjectile shot = held.Projectile;
        if (shot.IsSpent)
        {
            _animation.ClearProjectile(shot);
            return;
        }

        RunWaveBeamShared(terrain, held, cameraPosition);
    }

    /// <summary>
    /// Wave-style movement: this method never kills the shot itself and ignores collision results.
    /// It only calls the collision helpers for each moving axis and then runs the window check.
    /// </summary>
    private void RunWaveBeamShared(
        SamusTerrain terrain,
        SamusProjectileOccupant held,
        Position16<RoomPixels> cameraPosition)
    {
        SamusProjectile shot = held.Projectile;
        SamusProjectileDirection direction = shot.Direction;
        Accelerate(held, SamusProjectileAccelerations.For(direction).Beam);
        SamusProjectileDirectionAxes axes = SamusProjectileDirectionDefinitions.Axes(direction);
        if (axes.MovesHorizontally)
        {
            _terrainCollision.MoveWaveShotHorizontally(terrain, held);
        }

        if (axes.MovesVertically)
        {
            // The vertical axis has no dedicated wave mover: velocity is converted with
            // ToSixteenSixteenDelta, added to the position, and only then are the reactions
            // scanned.
            held.Position = shot.Position.AdvanceY(shot.Velocity.Y.ToSixteenSixteenDelta());
            ProjectileTerrainCollision.ScanVerticalWaveShotReactions(terrain, held);
        }

        DeleteIfOutsideMovementWindow(held, cameraPosition);
    }

    /// <summary>
    /// Before ignition a missile only has its ignition speed set. After that it gets both the beam
    /// and the missile acceleration for its direction every frame. A hit on either axis kills it
    /// through KillMissile, with the same short-circuit as FlyBeam.
    /// </summary>
    internal void FlyMissile(
        SamusTerrain terrain,
        SamusState samus,
        SamusProjectileOccupant held,
        MissileShotState missile,
        Position16<RoomPixels> cameraPosition,
        SamusBombProjectileSystem samusBombs)
    {
        SamusProjectile shot = held.Projectile;
        if (shot.IsSpent)
        {
            _animation.ClearProjectile(shot);
            return;
        }

        if (shot.CountsDownToTrail(4))
        {
            _trails.SpawnTrail(held);
        }

        SamusProjectileDirection direction = shot.Direction;
        // Ignition runs on the first frame that finds HasIgnited false, and no acceleration is
        // added on that frame.
        if (!missile.Ignition.HasIgnited)
        {
            IgniteMissile(samus, held, missile);
        }
        else
        {
            SamusDirectionAccelerations accelerations = SamusProjectileAccelerations.For(direction);
            Accelerate(held, accelerations.Beam);
            Accelerate(held, accelerations.Missile);
        }

        SamusProjectileDirectionAxes axes = SamusProjectileDirectionDefinitions.Axes(direction);
        if (axes.MovesHorizontally && MoveMissileHorizontally(terrain, held)
            || axes.MovesVertically && MoveMissileVertically(terrain, held))
        {
            _terrainCollision.KillMissile(held, samusBombs);
        }

        DeleteIfOutsideMovementWindow(held, cameraPosition);
    }

    /// <summary>
    /// Unlike FlyMissile, the axes are handled in turn with an explicit hit flag, so the link is
    /// updated after the horizontal move even when that move hit. After a horizontal hit, the
    /// vertical move and its link update are skipped.
    /// </summary>
    internal void FlySuperMissile(
        SamusTerrain terrain,
        SamusState samus,
        SamusProjectileOccupant held,
        SuperMissileShotState superMissile,
        Position16<RoomPixels> cameraPosition,
        SamusBombProjectileSystem samusBombs)
    {
        SamusProjectile shot = held.Projectile;
        if (shot.IsSpent)
        {
            _animation.ClearProjectile(shot);
            // Clearing every SuperMissile-family shot also removes this shot's link.
            ClearAllSuperMissileLinks();
            return;
        }

        if (shot.CountsDownToTrail(2))
        {
            _trails.SpawnTrail(held);
        }

        SamusProjectileDirection direction = shot.Direction;
        if (!superMissile.Ignition.HasIgnited)
        {
            IgniteMissile(samus, held, superMissile);
            // The link is spawned only on the ignition frame, after the owner's velocity has been
            // set.
            SpawnSuperMissileLink(samus, shot, superMissile);
        }
        else
        {
            // After ignition a super missile gets only its own acceleration entry, not the beam
            // entry as well.
            Accelerate(held, SamusProjectileAccelerations.For(direction).SuperMissile);
        }

        bool hit = false;
        SamusProjectileDirectionAxes axes = SamusProjectileDirectionDefinitions.Axes(direction);
        if (axes.MovesHorizontally)
        {
            hit = MoveMissileHorizontally(terrain, held);
            if (hit)
            {
                _terrainCollision.KillMissile(held, samusBombs);
            }

            UpdateSuperMissileLinkAxis(terrain, held, superMissile, Axis.Horizontal, samusBombs);
        }

        if (!hit && axes.MovesVertically)
        {
            hit = MoveMissileVertically(terrain, held);
            if (hit)
            {
                _terrainCollision.KillMissile(held, samusBombs);
            }

            UpdateSuperMissileLinkAxis(terrain, held, superMissile, Axis.Vertical, samusBombs);
        }

        // The return value matters here: leaving the window clears the owner and then every super
        // missile shot, so the link does not linger.
        if (DeleteIfOutsideMovementWindow(held, cameraPosition))
        {
            ClearAllSuperMissileLinks();
        }
    }

    /// <summary>
    /// Adds one call's acceleration to the velocity; FlyMissile calls it twice per frame, with the
    /// beam and missile entries.
    /// </summary>
    private static void Accelerate(SamusProjectileOccupant held, PixelVelocity<RoomPixels> acceleration)
    {
        _ = held.Projectile;
        held.Velocity = held.Velocity + acceleration;
    }

    /// <summary>
    /// Keeps shots within camera-relative coordinates from -64 inclusive to 320 exclusive on both
    /// axes. For example, screenX -64 or 319 stays, while -65 or 320 is cleared. Returns true when
    /// the shot was cleared so that super missile callers can clear links.
    /// </summary>
    private bool DeleteIfOutsideMovementWindow(SamusProjectileOccupant held, Position16<RoomPixels> cameraPosition)
    {
        SamusProjectile shot = held.Projectile;
        int screenX = CameraPastRoomEdge.FromCamera(shot.Position.X.Whole, cameraPosition.X);
        int screenY = CameraPastRoomEdge.FromCamera(shot.Position.Y.Whole, cameraPosition.Y);
        if (screenX < -64
            || screenX >= 320
            || screenY < -64
            || screenY >= 320)
        {
            _animation.ClearProjectile(shot);
            return true;
        }

        return false;
    }

    private static void IgniteMissile(
        SamusState samus,
        SamusProjectileOccupant held,
        MissileShotState missile)
    {
        // A missile pending after a reflection ignites with the reflected speed, and any other
        // pending state with the regular one.
        SignedEightEight ignitionSpeed = missile.Ignition is SamusMissileIgnition.PendingAfterReflection
            ? SamusProjectileMotionDefinitions.ReflectedMissileIgnitionSpeed
            : SamusProjectileMotionDefinitions.MissileIgnitionSpeed;
        missile.Ignite(ignitionSpeed);
        // The chosen speed becomes a directional velocity based on Samus's projectile inheritance.
        BeamFiring.InitializeDirectionalVelocity(samus.ProjectileInheritance, held, ignitionSpeed);
    }

    /// <summary>
    /// Occupies a free pool place with a SuperMissile-family link that copies the owner's pictured
    /// beams and direction, and is spent if the owner is. It starts at the owner's whole position,
    /// adjusted by BeamFiring.InitializePosition, and carries a fresh pending ignition state.
    /// </summary>
    internal void SpawnSuperMissileLink(
        SamusState samus,
        SamusProjectile owner,
        SuperMissileShotState ownerState)
    {
        if (_pool.FindFreePlace() is not int linkPlace)
        {
            // With no free place, no link is created and the owner's LinkChainPosition is left as
            // it was.
            return;
        }

        SamusProjectileOccupant link = _pool.OccupyAtRest(
            linkPlace,
            SamusProjectileType.Of(SamusProjectileFamily.SuperMissile),
            SamusProjectileDamage.Read(SamusProjectileKind.SuperMissileLink));
        SamusProjectile linkShot = link.Projectile;
        link.PicturedBeams = owner.PicturedBeams;
        link.Direction = owner.Direction;
        if (owner.IsSpent)
        {
            link.Spend();
        }

        link.Position = linkShot.Position.WithWhole(owner.Position.Whole);
        BeamFiring.InitializePosition(samus, link);
        link.Animation = SamusProjectilePlayback.Start(SamusProjectileKinds.SoleAnimation(SamusProjectileKind.SuperMissileLink));
        link.Install(SamusShotBehaviors.SuperMissileLink, new SuperMissileShotState(
            new SamusMissileIgnition.Pending(),
            0));
        // The owner remembers the link's place; UpdateSuperMissileLinkAxis reads the link from
        // _pool.Shots through this place.
        ownerState.LinkChainPosition = linkShot.Place;
        // The link counts as a shot of its own in the pool's shot count.
        _pool.ShotCount.CountShot();
    }

    /// <summary>Once the link is spent, its animation is cleared along with every super missile shot, not just this one.</summary>
    internal void HoldSuperMissileLink(SamusProjectile link)
    {
        if (!link.IsSpent)
        {
            return;
        }

        _animation.ClearProjectile(link);
        ClearAllSuperMissileLinks();
    }

    /// <summary>
    /// Places the link behind the owner on one axis. Nothing happens before ignition, without a
    /// recorded place, or when that slot is inactive or empty.
    /// </summary>
    private void UpdateSuperMissileLinkAxis(
        SamusTerrain terrain,
        SamusProjectileOccupant heldOwner,
        SuperMissileShotState ownerState,
        Axis axis,
        SamusBombProjectileSystem samusBombs)
    {
        SamusProjectile owner = heldOwner.Projectile;
        if (!ownerState.Ignition.HasIgnited || ownerState.LinkChainPosition is not int linkPlace)
        {
            return;
        }

        SamusProjectile linkShot = _pool.Shots[linkPlace];
        if (!linkShot.IsActive || linkShot.Occupant is not { } link)
        {
            return;
        }

        SignedEightEight directional = axis == Axis.Vertical ? owner.Velocity.Y : owner.Velocity.X;
        int wholeStep = directional.MagnitudeWholePixels;
        // startBlock is the whole-pixel speed minus 10; at a speed of 14 it is 4, and the link is
        // placed at the owner's coordinate minus directional.Along(4), passed through
        // OffRoomPlaces.Place.
        int startBlock = wholeStep - 10;
        bool isMissileExplosion = heldOwner.Type.IsFamily(SamusProjectileFamily.MissileExplosion);
        // Below 11 whole pixels the link just takes the owner's coordinate on this axis with no
        // terrain test. At exactly 11, startBlock is 1 and the offset path is used.
        if (wholeStep < 11)
        {
            // When the owner is a MissileExplosion-family shot, the link is cleared instead of
            // moved, on both the slow and the offset path.
            if (isMissileExplosion)
            {
                _animation.ClearProjectile(linkShot);

                return;
            }

            if (axis == Axis.Vertical)
            {
                link.Position = linkShot.Position.WithWholeY(owner.Position.Y.Whole);
            }
            else
            {
                link.Position = linkShot.Position.WithWholeX(owner.Position.X.Whole);
            }

            return;
        }

        int ownerAxisWhole = axis == Axis.Vertical ? owner.Position.Y.Whole : owner.Position.X.Whole;
        int placed = OffRoomPlaces.Place(ownerAxisWhole - directional.Along(startBlock));
        if (axis == Axis.Vertical)
        {
            link.Position = linkShot.Position.WithWholeY(placed);
        }
        else
        {
            link.Position = linkShot.Position.WithWholeX(placed);
        }

        // Only the offset path tests the link against terrain; a hit kills the link through
        // KillMissile, as for an ordinary missile.
        if (MissilePointReaction(terrain, link))
        {
            _terrainCollision.KillMissile(link, samusBombs);
        }

        if (isMissileExplosion)
        {
            _animation.ClearProjectile(linkShot);
        }
    }

    /// <summary>
    /// Walks the whole pool in update order and clears each shot whose occupant is SuperMissile
    /// family. Links are created with that family, so owners and links are both cleared, while
    /// ordinary missiles stay.
    /// </summary>
    private void ClearAllSuperMissileLinks()
    {
        foreach (SamusProjectile shot in _pool.InUpdateOrder)
        {
            if (shot.Occupant is { } occupant
                && occupant.Type.IsFamily(SamusProjectileFamily.SuperMissile))
            {
                _animation.ClearProjectile(shot);
            }
        }
    }

    /// <summary>
    /// Advances the position by the velocity, then tests it. A position at or past the screen count
    /// that covers the level width reports no hit, leaving such a missile to the window check.
    /// </summary>
    private static bool MoveMissileHorizontally(SamusTerrain terrain, SamusProjectileOccupant held)
    {
        SamusProjectile shot = held.Projectile;
        held.Position = shot.Position.AdvanceX(shot.Velocity.X.ToSixteenSixteenDelta());
        int screenCount = RoomGridConversions.ScreensCovering(terrain.Level.Size.X);
        if (RoomGridConversions.PixelToScreen(shot.Position.X.Whole) >= screenCount)
        {
            return false;
        }

        return MissilePointReaction(terrain, held);
    }

    /// <summary>
    /// Mirrors MoveMissileHorizontally on the Y axis, using the level height.
    /// </summary>
    private static bool MoveMissileVertically(SamusTerrain terrain, SamusProjectileOccupant held)
    {
        SamusProjectile shot = held.Projectile;
        held.Position = shot.Position.AdvanceY(shot.Velocity.Y.ToSixteenSixteenDelta());
        int screenCount = RoomGridConversions.ScreensCovering(terrain.Level.Size.Y);
        if (RoomGridConversions.PixelToScreen(shot.Position.Y.Whole) >= screenCount)
        {
            return false;
        }

        return MissilePointReaction(terrain, held);
    }

    /// <summary>The missile point test at the shot's position: air kinds pass, slopes test their shape, shootable cells react through the shared reaction path, and anything else is solid.</summary>
    private static bool MissilePointReaction(SamusTerrain terrain, SamusProjectileOccupant held)
    {
        SamusProjectile shot = held.Projectile;
        int blockColumn = RoomGridConversions.PixelToBlock(shot.Position.X.Whole);
        int blockRow = RoomGridConversions.PixelToBlock(shot.Position.Y.Whole);
        // A block column or row at or past the level size counts as no hit.
        if (blockColumn >= terrain.Level.Size.X || blockRow >= terrain.Level.Size.Y)
        {
            return false;
        }

        // A cell that MeetAt does not resolve is also treated as open.
        if (terrain.MeetAt(new Position16<RoomBlocks>(blockColumn, blockRow)) is not { } met)
        {
            return false;
        }

        StandingCollisionType collision = met.CollisionType;
        RoomCollisionBlock block = met.Block;
        if (collision is StandingCollisionType.Air or StandingCollisionType.SpikeAir or StandingCollisionType.SpecialAir
            or StandingCollisionType.UnrevealedAir or StandingCollisionType.BombableAir)
        {
            return false;
        }

        if (collision == StandingCollisionType.Slope)
        {
            return MissileSlopePointReaction(block, held);
        }

        // Shootable cells take the reaction path only when met.Reacting is present; otherwise they
        // fall through and count as solid.
        if ((collision == StandingCollisionType.ShootableAir || collision == StandingCollisionType.ShootableBlock)
            && met.Reacting is { } reacting)
        {
            return MissileShootableReaction(reacting.Room, held, block);
        }

        return true;
    }

    /// <summary>A shootable block holding a collectible trigger notifies its trigger and stops the shot; other shootable cells spawn their reactions, and only a shootable block stops the shot.</summary>
    private static bool MissileShootableReaction(RoomTerrain terrain, SamusProjectileOccupant held, RoomCollisionBlock block)
    {
        _ = held.Projectile;
        if (block.CollisionType == RoomCollisionType.ShootableBlock
            && block.Behavior.Shootable == ShootableReaction.CollectibleTrigger)
        {
            terrain.RoomObjects.CollectibleObjects.NotifyCollectibleProjectileHit(block.At);
            return true;
        }

        // Shootable air spawns its reaction and lets the missile pass, while a shootable block
        // spawns it and stops the missile.
        ProjectileTerrainCollision.TrySpawnShootableReaction(terrain, held, block);
        return block.CollisionType == RoomCollisionType.ShootableBlock;
    }

    /// <summary>
    /// For a non-square slope, the shot's offsets within the block are taken, mirrored according to
    /// the slope's flip flags. The point is solid when the shape's height at offsetX is at most
    /// offsetY; with a height of 6, offsetY 9 is solid and offsetY 5 is not.
    /// </summary>
    internal static bool MissileSlopePointReaction(RoomCollisionBlock block, SamusProjectileOccupant held)
    {
        SamusProjectile shot = held.Projectile;
        SlopeShape shape = block.Behavior.Slope.Shape;
        if (shape.SquareQuarters is not { } square)
        {
            int offsetX = RoomGridConversions.OffsetWithinBlock(shot.Position.X.Whole, block.Behavior.Slope.FlipsHorizontally);
            int offsetY = RoomGridConversions.OffsetWithinBlock(shot.Position.Y.Whole, block.Behavior.Slope.FlipsVertically);
            return shape.HeightAt(offsetX) <= offsetY;
        }

        // A square slope picks the quadrant from the shot's column and row, and
        // SquareSlopes.IsSolid decides solidity for that quadrant.
        return SquareSlopes.IsSolid(
            square,
            SquareSlopeQuadrant.Showing(
                block.Behavior,
                SquareSlopeQuadrant.ColumnFor(shot.Position.X.Whole),
                SquareSlopeQuadrant.RowFor(shot.Position.Y.Whole)));
    }
}
