/*
 * Runs a fixed pool of enemy projectiles held in numbered places. Each pass, RunPass visits the
 * places in EnemyProjectilePlaces.InRunOrder, runs each active projectile's motion and then its
 * animation. The two Resolve methods apply hits between projectiles and Samus's shots, and between
 * projectiles and Samus. The draw methods publish the pictures for one depth at a time. A spawn
 * goes FindVacancy, then Spawn, then Occupy, then InitializeEnemyProjectileFromDefinition. The
 * ProjectilesInPlaces array and the single held place are the shared state that IsFree reads.
 * Per-place leftovers pass to the next occupant and across doors through Leftovers.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Deaths;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Everything that touches the room's enemy-projectile pool: the eighteen
/// places that hold projectiles, their motion, what a touch does, how a
/// draw shows them, and handing them across a door, together with
/// spawning, holding a place, and one projectile's whole life.
/// </summary>
[StateGraph]
internal sealed partial class EnemyProjectileEngine : IStateGraphNode
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyPresentation _presentation;
    private readonly RoomEffectActors _effectActors;
    private readonly RoomEarthquake _earthquake;
    private readonly EnemyAudioQueue _audio;
    /// <summary>
    /// At most one place is held at a time. IsFree reports it as taken even while it is empty, and
    /// RunPass skips it. HoldFirstFreePlace sets it, a hold that frees on an update clears it, and
    /// TakeOverFrom also clears it.
    /// </summary>
    private HeldPlace? _heldPlace;

    /// <summary>
    /// Indexed by place, 0 to 17. A slot is null or holds its last projectile, which may be
    /// inactive. Inactive projectiles stay in the slot so that Occupy and HandOverTo can still read
    /// their LeftInPlace.
    /// </summary>
    internal EnemyProjectile?[] ProjectilesInPlaces { get; } = new EnemyProjectile?[18];
    /// <summary>
    /// One leftovers entry per place, sized to match the eighteen slots above. It carries per-place
    /// data from one occupant to the next and across a door.
    /// </summary>
    internal EnemyProjectilePlaceLeftovers Leftovers { get; } =
        new EnemyProjectilePlaceLeftovers(18);

    /// <summary>
    /// Only places is null-checked; the other collaborators are stored as given.
    /// </summary>
    internal EnemyProjectileEngine(EnemyRoomBinding room, EnemyPresentation presentation,
        RoomEffectActors effectActors, RoomEarthquake earthquake, EnemyAudioQueue audio,
        EnemyProjectilePlaces places)
    {
        _room = room;
        _presentation = presentation;
        _effectActors = effectActors;
        _earthquake = earthquake;
        _audio = audio;
        Places = Ensure.NotNull(places, nameof(places));
    }

    internal EnemyProjectilePlaces Places { get; }

    /// <summary>
    /// A place is free when its slot is empty or inactive and it is not the held place. For
    /// example, with place 5 held, an inactive projectile in place 3 leaves 3 free, while an empty
    /// place 5 is still not free. A place outside 0 to 17 makes the array read throw.
    /// </summary>
    internal bool IsFree(int place)
    {
        EnemyProjectile? projectile = ProjectilesInPlaces[place];
        return (projectile == null || !projectile.IsActive) &&
            _heldPlace?.Place != place;
    }

    /// <summary>
    /// The room's living projectiles in their places.
    /// </summary>
    public IEnumerable<EnemyProjectile> EnemyProjectiles =>
        ProjectilesInPlaces.OfType<EnemyProjectile>().Where(projectile => projectile.IsActive);

    /// <summary>
    /// How many places a spawn could still take.
    /// </summary>
    public int FreePlaceCount => Enumerable.Range(0, 18).Count(IsFree);

    /// <summary>
    /// Reads place 0 as it stands, so the result can be null or an inactive projectile.
    /// </summary>
    internal EnemyProjectile? LatestInFirstPlace => ProjectilesInPlaces[0];

    /// <summary>
    /// Clears every place and takes the places' leftovers over from a door.
    /// </summary>
    internal void TakeOverFrom(RoomHandOver handOver)
    {
        // Clearing the slots drops the old projectiles' LeftInPlace data; the leftovers from the
        // hand-over take its place.
        Array.Clear(ProjectilesInPlaces);
        _heldPlace = null;
        Leftovers.TakeOverFrom(handOver);
    }

    internal void HandOverTo(RoomHandOver handOver)
    {
        // Builds one entry per place, null for an empty slot. Inactive projectiles still pass on
        // their LeftInPlace, and the slots themselves are not cleared here.
        Leftovers.HandOverTo(handOver,
            [.. ProjectilesInPlaces.Select(projectile => projectile?.LeftInPlace)]);
    }

    /// <summary>
    /// Queues the dud-shot sound at the given priority.
    /// </summary>
    internal void QueueDudSound(SoundRequestPriority priority)
    {
        // The Samus sound id is cast to a general sound effect id so it can go through the enemy
        // sound queue.
        _audio.QueueEnemySound((SoundEffectId)SamusSound.DudShot, priority);
    }

    /// <summary>
    /// Lets Samus's shots hit the projectiles that block them: an
    /// indestructible one plays the dud sound, any other takes its shot
    /// animation and stops. Plasma shots pass on; bombs and explosions are
    /// skipped.
    /// </summary>
    public void ResolveEnemyProjectileSamusProjectileHits(SamusProjectileSystem projectiles, SamusBombProjectileSystem samusBombs)
    {
        // Each place is checked against every current shot. A shot that is not spent can therefore
        // go on to affect more than one projectile in the same call.
        Ensure.NotNull(projectiles, nameof(projectiles));
        Ensure.NotNull(samusBombs, nameof(samusBombs));
        foreach (int place in EnemyProjectilePlaces.InRunOrder)
        {
            EnemyProjectile? enemyProjectile = ProjectilesInPlaces[place];
            // A projectile takes part only while it is active, blocks shots and has a collision
            // option other than NoCollision.
            if (enemyProjectile == null || !enemyProjectile.IsActive ||
                !enemyProjectile.BlocksSamusProjectiles ||
                enemyProjectile.CollisionOption == EnemyProjectileCollisionOption.NoCollision)
            {
                continue;
            }

            foreach (SamusProjectile shot in projectiles.Shots)
            {
                SamusProjectileOccupant? occupant = shot.Occupant;
                // Shots with no occupant, occupants without an enemy-collision payload, and bomb
                // or explosion families never interact here.
                if (occupant == null || !occupant.HasEnemyCollisionPayload ||
                    occupant.Type.Family.IsBombOrExplosion)
                {
                    continue;
                }

                // The overlap test compares whole-pixel positions only; fractions are ignored.
                if (!ShotAndProjectileSquares.Meet(shot.Position.Whole, enemyProjectile.Position.Whole))
                {
                    continue;
                }

                // Any shot without the plasma beam is used up by the hit. A plasma shot stays in
                // flight but still affects the projectile below.
                if (!occupant.Type.HasAnyBeam(SamusBeamFlags.Plasma))
                {
                    occupant.Spend();
                }
                // A dud leaves the projectile unchanged, so it keeps blocking shots.
                if (enemyProjectile.CollisionOption == EnemyProjectileCollisionOption.IndestructibleDud)
                {
                    QueueDudSound(SoundRequestPriority.Normal);
                }
                else
                {
                    // Once shot, the projectile stops, stops blocking and can now hurt Samus.
                    // Because it no longer persists on contact, a later touch in
                    // ResolveEnemyProjectileSamusCollision deletes it.
                    enemyProjectile.StartAnimation(enemyProjectile.Behavior.ShotAnimation());
                    enemyProjectile.HoldStill();
                    enemyProjectile.BlocksSamusProjectiles = false;
                    enemyProjectile.PersistsOnSamusContact = false;
                    enemyProjectile.CanDamageSamus = true;
                }
            }
        }
    }

    /// <summary>
    /// Run order decides which projectile moves first. That order matters because motions and cues
    /// read the same shared room random generator.
    /// </summary>
    internal void RunPass(RoomLevelData level, SamusState samus, Position16<RoomPixels> camera,
        ShortFrameCount shortCounter, SamusBombProjectileSystem samusBombs, int frameCounter)
    {
        Ensure.NotNull(level, nameof(level));
        foreach (int place in EnemyProjectilePlaces.InRunOrder)
        {
            // The held place is never run. When its hold reports that it frees on this update, the
            // hold is dropped; the place is still skipped on this pass and is free for spawns
            // afterwards.
            var heldPlace = _heldPlace;
            if (heldPlace is { Place: var heldAt } && heldAt == place)
            {
                if (heldPlace.Hold.FreesOnThisUpdate())
                {
                    _heldPlace = null;
                }
                continue;
            }

            EnemyProjectile? projectile = ProjectilesInPlaces[place];
            if (projectile == null || !projectile.IsActive)
            {
                continue;
            }

            // The motion context gathers everything a behavior's motion might read: level, Samus,
            // camera, counters and bombs.
            projectile.Behavior.RunMotion(new EnemyProjectileMotionContext(
                projectile, level, samus, camera, shortCounter, frameCounter, samusBombs));
            // The slot is read again after motion rather than reusing the local. Only null is
            // checked, so a projectile that its motion deactivated still advances its animation on
            // this pass.
            EnemyProjectile? stillHere = ProjectilesInPlaces[place];
            if (stillHere != null)
            {
                AdvanceEnemyProjectileAnimations(stillHere, samus, camera, shortCounter, samusBombs);
            }
        }
    }

    /// <summary>
    /// The guard runs once before the loop. Every overlapping projectile in the same pass therefore
    /// deals its damage, even after the first hit has started the invincibility timer.
    /// </summary>
    public void ResolveEnemyProjectileSamusHits(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        if (!samus.InvincibilityTimer.IsZero || samus.HorizontalSpeed.BodyAttack != 0)
        {
            return;
        }

        KnockbackHorizontalDirection? thrownHorizontally = null;
        foreach (int place in EnemyProjectilePlaces.InRunOrder)
        {
            EnemyProjectile? projectile = ProjectilesInPlaces[place];
            if (projectile == null || !projectile.IsActive)
            {
                continue;
            }

            // A later hit's direction replaces an earlier one.
            KnockbackHorizontalDirection? collided = ResolveEnemyProjectileSamusCollision(projectile, samus);
            thrownHorizontally = collided ?? thrownHorizontally;
        }

        // Knockback is written only if some projectile hit. It holds for 5 updates in the
        // direction of the last hit in run order.
        if (thrownHorizontally is { } direction)
        {
            samus.KnockbackXDirection = direction;
            samus.KnockbackHold = UpdateCountdown.For(5);
        }
    }

    /// <summary>
    /// Room effect actors are published into the buffer before the front-depth projectiles.
    /// </summary>
    public void DrawEnemyProjectilesInFrontOfSamus(SpriteFrameBuffer sprites, Position16<RoomPixels> camera,
        SamusHitBurstArtwork hitBursts, bool timeIsFrozen)
    {
        Ensure.NotNull(sprites, nameof(sprites));
        _effectActors.DrawRoomEffectActors(sprites, camera, hitBursts);
        DrawEnemyProjectilesAt(sprites, camera, EnemyProjectileDepth.InFrontOfSamus, timeIsFrozen);
    }

    /// <summary>
    /// Draws the projectiles that sit behind Samus.
    /// </summary>
    public void DrawEnemyProjectilesBehindSamus(SpriteFrameBuffer sprites, Position16<RoomPixels> camera, bool timeIsFrozen)
    {
        Ensure.NotNull(sprites, nameof(sprites));
        DrawEnemyProjectilesAt(sprites, camera, EnemyProjectileDepth.BehindSamus, timeIsFrozen);
    }

    /// <summary>
    /// The shake is read once per call, so every projectile drawn in this call is offset by the
    /// same amount.
    /// </summary>
    internal void DrawEnemyProjectilesAt(SpriteFrameBuffer sprites, Position16<RoomPixels> camera,
        EnemyProjectileDepth depth, bool timeIsFrozen)
    {
        Offset16<RoomPixels> shake = _earthquake.GetEnemyProjectileShake(timeIsFrozen);
        foreach (int place in EnemyProjectilePlaces.InRunOrder)
        {
            EnemyProjectile? projectile = ProjectilesInPlaces[place];
            if (projectile != null && projectile.IsActive && projectile.Depth == depth)
            {
                foreach (EnemyProjectileShownPicture picture in projectile.Behavior.ShownPictures(projectile))
                {
                    // The earthquake shake adds to the world position before
                    // it is made relative to the camera.
                    Offset16<ScreenPixels> screen =
                        ScreenConversions.RelativeToCamera(picture.At + projectile.FramePlacement + shake, camera);
                    // Pictures are published with InDrawOrder layering, so the place run order and
                    // each behavior's picture order decide the layering.
                    _presentation.PublishSpawnedFrame(sprites, new SpriteSource(SpriteSourceKind.EnemyProjectile),
                        EnemySheetDefinitions.ProjectileFrameName(picture.Frame), screen,
                        projectile.ShownGraphics, null, ActorLayering.InDrawOrder, false);
                }
            }
        }
    }

    /// <summary>
    /// Returns null when no place is free. Callers must handle that, as SpawnDustOrExplosion does.
    /// </summary>
    internal EnemyProjectile? AllocateEnemyProjectile(RoomEnemyProjectileKind kind, EnemyProjectileBehavior behavior, SpriteGraphics graphics,
        EnemyProjectileAnimation animation)
    {
        if (FindVacancy() is not { } vacancy)
        {
            return null;
        }
        return Spawn(vacancy, kind, behavior, graphics, animation);
    }

    /// <summary>
    /// Takes the first free place in run order. The result is recorded in Places on both outcomes,
    /// and a miss is recorded as null.
    /// </summary>
    internal EnemyProjectileVacancy? FindVacancy()
    {
        foreach (int place in EnemyProjectilePlaces.InRunOrder)
        {
            if (IsFree(place))
            {
                Places.RecordSpawn(place);
                return new EnemyProjectileVacancy(place);
            }
        }
        Places.RecordSpawn(null);
        return null;
    }

    internal EnemyProjectile Spawn(EnemyProjectileVacancy vacancy, RoomEnemyProjectileKind kind, EnemyProjectileBehavior behavior,
        SpriteGraphics graphics, EnemyProjectileAnimation animation)
    {
        // The vacancy is checked again because a place found free can be taken or held before
        // Spawn runs. The method throws rather than overwrite the place.
        int place = vacancy.Place;
        if (!IsFree(place))
        {
            throw new InvalidOperationException(
                $"Enemy projectile place {place} was taken after the spawn search found it free.");
        }
        return Occupy(place, kind, behavior, graphics, animation);
    }

    /// <summary>
    /// Does not check that the place is free and overwrites whatever it holds. Only Spawn in this
    /// class checks before calling it.
    /// </summary>
    internal EnemyProjectile Occupy(
        int place, RoomEnemyProjectileKind kind, EnemyProjectileBehavior behavior, SpriteGraphics graphics, EnemyProjectileAnimation animation)
    {
        // The place's leftovers come from what was there before the new
        // projectile arrives.
        var projectile = new EnemyProjectile(place, Leftovers.StartOf(place, ProjectilesInPlaces[place]?.LeftInPlace), kind, behavior,
            animation);
        ProjectilesInPlaces[place] = projectile;
        InitializeEnemyProjectileFromDefinition(projectile, kind, graphics);
        return projectile;
    }

    /// <summary>
    /// Holds the first free place for the pre-Phantoon room until its hold
    /// frees it again.
    /// </summary>
    internal void HoldFirstFreePlace(PrePhantoonRoomHeldProjectilePlace hold)
    {
        // Records the place as a spawn before taking the hold. A second call replaces the stored
        // held place, which makes the earlier held place free again.
        Ensure.NotNull(hold, nameof(hold));
        foreach (int place in EnemyProjectilePlaces.InRunOrder)
        {
            if (IsFree(place))
            {
                Places.RecordSpawn(place);
                hold.Take();
                _heldPlace = new HeldPlace(place, hold);
                return;
            }
        }

        // The pool was cleared just before, so a place always exists; a
        // miss is a system bug.
        throw new InvalidOperationException
            ("The pre-Phantoon room's held place found no free place in a freshly cleared pool.");
    }

    /// <summary>
    /// Resets the frame state: one-frame hold and no frame. It copies radius, damage, depth and the
    /// three contact flags from the kind's definition. The collision option always starts as
    /// PlaysShotAnimation whatever the kind, and graphics come from the argument, not the
    /// definition.
    /// </summary>
    internal static void InitializeEnemyProjectileFromDefinition(EnemyProjectile projectile, RoomEnemyProjectileKind kind, SpriteGraphics graphics)
    {
        EnemyProjectileDefinition definition = EnemyProjectileKinds.Get(kind);
        projectile.FrameHold = WrappingCountdown.OneFrame;
        projectile.Frame = null;
        projectile.Radius = definition.Radius;
        projectile.Damage = definition.Damage;
        projectile.Depth = definition.Depth;
        projectile.CanDamageSamus = definition.CanDamageSamus;
        projectile.PersistsOnSamusContact = definition.PersistsOnSamusContact;
        projectile.BlocksSamusProjectiles = definition.BlocksSamusProjectiles;
        projectile.CollisionOption = EnemyProjectileCollisionOption.PlaysShotAnimation;
        projectile.Graphics = graphics;
    }

    /// <summary>
    /// Moves the projectile along one axis, stopping it against a blocking
    /// terrain block; returns whether it was stopped.
    /// </summary>
    internal static bool MoveProjectileAxis(
        EnemyProjectile projectile, RoomLevelData level, Axis axis)
        => MoveProjectileAxis(projectile, level, axis, EnemyProjectileTerrainCollision.Rule);

    /// <summary>
    /// Moves by an explicit speed rather than the projectile's velocity, under the default terrain
    /// rule.
    /// </summary>
    internal static bool MoveProjectileAxis(
        EnemyProjectile projectile, RoomLevelData level, Axis axis, SignedEightEight speed)
        => MoveProjectileAxis(projectile, level, axis, speed, EnemyProjectileTerrainCollision.Rule);

    /// <summary>
    /// Takes the speed from the velocity component of the requested axis, under a caller-chosen
    /// block rule.
    /// </summary>
    internal static bool MoveProjectileAxis(
        EnemyProjectile projectile, RoomLevelData level, Axis axis, EnemyProjectileBlockCollision collision)
        => MoveProjectileAxis(projectile, level, axis,
            axis == Axis.Horizontal ? projectile.Velocity.X : projectile.Velocity.Y, collision);

    /// <summary>
    /// A blocked-body move by the given speed under the given block rule.
    /// </summary>
    private static bool MoveProjectileAxis(
        EnemyProjectile projectile, RoomLevelData level, Axis axis, SignedEightEight speed, EnemyProjectileBlockCollision collision)
    {
        // from is the whole-pixel coordinate before the move, kept so the stop position can be
        // compared against it.
        FixedCoordinate fixedFrom = axis == Axis.Horizontal ? projectile.Position.X : projectile.Position.Y;
        var from = fixedFrom.Whole;
        // A negative speed moves toward smaller coordinates, that is, left or up.
        var movesLower = speed.IsNegative;
        // The 8.8 speed is widened to a 16.16 delta, so fractional progress builds up across
        // frames.
        var fixedTo = fixedFrom.MovedBy(speed.ToSixteenSixteenDelta());
        var to = fixedTo.Whole;
        var projectileRadius = axis == Axis.Horizontal ? projectile.Radius.X : projectile.Radius.Y;
        var across = axis == Axis.Horizontal ? projectile.Position.Y.Whole : projectile.Position.X.Whole;
        var acrossRadius = axis == Axis.Horizontal ? projectile.Radius.Y : projectile.Radius.X;
        // The leading edge is the last pixel the body covers in the direction of travel. With to
        // 100 and radius 4, it is 103 moving right or down, and 96 moving left or up.
        var leadingCoordinate = TerrainScanEdges.Edge(to + (movesLower ? -projectileRadius : projectileRadius - 1));
        // The scan line runs along the leading edge across the body's full width on the other
        // axis, from across minus radius to across plus radius minus 1.
        var scan = EnemyProjectileBlockScan.Across(
            leadingCoordinate,
            TerrainScanEdges.Edge(across - acrossRadius), TerrainScanEdges.Edge(across + acrossRadius - 1),
            axis);
        EnemyProjectileBlockReaction reaction = collision.Reaction(level,
            new EnemyProjectileScannedMove(projectile, scan, movesLower, leadingCoordinate));
        if (reaction != EnemyProjectileBlockReaction.Passes)
        {
            // Without an aligned stop, a body moving lower is placed so its low edge is one past
            // BlockEnd of the leading coordinate. A body moving higher is placed at BlockStart
            // minus its radius, so its leading edge (position + radius − 1) ends one pixel before
            // the block.
            var stopPosition = reaction is EnemyProjectileBlockReaction.StopsAligned aligned
                ? aligned.Position
                : movesLower
                    ? TerrainScanEdges.Edge(
                        RoomGridConversions.BlockEnd(leadingCoordinate) + projectileRadius + 1)
                    : TerrainScanEdges.Edge(
                        RoomGridConversions.BlockStart(leadingCoordinate) - projectileRadius);
            // The body snaps to the stop only when the stop lies at or beyond from along the
            // motion. For example, moving right from 100 with a stop of 92 leaves it at 100, with
            // only its fraction cleared.
            var arrivedAtStop = reaction is EnemyProjectileBlockReaction.StopsAligned ||
                (movesLower
                    ? stopPosition <= from
                    : stopPosition >= from);
            if (axis == Axis.Horizontal)
            {
                // Any blocked move drops the fraction on that axis, whether or not the whole
                // position changes.
                projectile.Position = projectile.Position.WithFractionX(PixelFraction.None);
                if (arrivedAtStop)
                {
                    projectile.Position = projectile.Position.WithWholeX(stopPosition);
                }
            }
            else
            {
                projectile.Position = projectile.Position.WithFractionY(PixelFraction.None);
                if (arrivedAtStop)
                {
                    projectile.Position = projectile.Position.WithWholeY(stopPosition);
                }
            }
            // Every reaction other than Passes counts as stopped.
            return true;
        }

        // An unblocked move keeps the full fixed-point target, fraction included.
        if (axis == Axis.Horizontal)
        {
            projectile.Position = projectile.Position.WithX(fixedTo);
        }
        else
        {
            projectile.Position = projectile.Position.WithY(fixedTo);
        }
        return false;
    }

    /// <summary>
    /// Any collision type other than Air counts as solid here.
    /// </summary>
    internal static bool NonAirBlockAt(RoomLevelData level, Position16<RoomPixels> pixel)
    {
        return level.GetCollisionBlock(RoomGridConversions.ToRoomBlock(pixel)).CollisionType != RoomCollisionType.Air;
    }

    /// <summary>
    /// Returns the knockback direction on a hit, or null when there is no contact.
    /// </summary>
    internal static KnockbackHorizontalDirection? ResolveEnemyProjectileSamusCollision(EnemyProjectile projectile, SamusState samus)
    {
        if (!projectile.CanDamageSamus || !projectile.HasHitbox)
        {
            return null;
        }

        var horizontalGap = Math.Abs(projectile.Position.X.Whole - samus.Position.X.Whole);
        var verticalGap = Math.Abs(projectile.Position.Y.Whole - samus.Position.Y.Whole);
        // Overlap is strict on both axes. With radii 4 and 8, a gap of 11 hits and a gap of 12
        // misses.
        if (horizontalGap >= projectile.Radius.X + samus.Kinematics.Radius.X ||
            verticalGap >= projectile.Radius.Y + samus.Kinematics.Radius.Y)
        {
            return null;
        }

        // Damage goes through the suit rules, and then the invincibility timer starts.
        SamusSuitDamage.Hurt(samus, projectile.Damage);
        samus.InvincibilityTimer = WrappingCountdown.Start(EnemyCollisionDefinitions.SamusProjectileHitInvincibilityUpdates);
        // Equal x positions count as MovedRight.
        KnockbackHorizontalDirection direction = samus.Position.X.Whole < projectile.Position.X.Whole
            ? KnockbackHorizontalDirection.MovedLeft
            : KnockbackHorizontalDirection.MovedRight;
        var definition = EnemyProjectileKinds.Get(projectile.Kind);
        var touches = definition.SamusTouch == EnemyProjectileSamusTouch.StartsTouchReaction;
        // The behavior's own touch animation wins; the definition's touch reaction is used only
        // when there is none.
        EnemyProjectileAnimation? touched = projectile.Behavior.TouchAnimation();
        if (touched != null)
        {
            projectile.StartAnimation(touched);
        }
        else
        {
            // Without a touch animation of its own, a projectile whose
            // definition reacts to touch deletes itself.
            if (touches)
            {
                projectile.StartAnimation(EnemyProjectileDeleteAnimation.Instance);
            }
        }
        // A projectile that does not persist is deleted even when a touch animation has just
        // started on it.
        if (!projectile.PersistsOnSamusContact)
        {
            projectile.Delete();
        }

        return direction;
    }

    /// <summary>
    /// The engine itself rides in the cue context so that cues can call back into Scatter,
    /// ApplyCommonCue and the other instance methods. Because of the null-conditional call,
    /// samusBombs is only checked when an animation exists.
    /// </summary>
    internal void AdvanceEnemyProjectileAnimations(
        EnemyProjectile projectile, SamusState samus, Position16<RoomPixels> camera,
        ShortFrameCount shortCounter, SamusBombProjectileSystem samusBombs)
    {
        projectile.Animation?.Advance(new EnemyProjectileCueContext(
            projectile, samus, camera, shortCounter, Ensure.NotNull(samusBombs, nameof(samusBombs)), this));
    }

    /// <summary>
    /// One random number feeds both scatter axes. Each sampled value is centred by subtracting the
    /// spread radius, so a sample of 5 with radius 8 shifts the sprite by −3 before OffRoomPlaces
    /// places the result.
    /// </summary>
    internal void SpawnRandomEnemyDeathSprite(EnemyProjectile projectile, RoomEffectActorKind kind, EnemyDeathSpriteSpread spread)
    {
        var random = _room.Random.Generate();
        var replayShift = spread.HorizontalScatter.Of(random) - spread.Radius;
        var replayDrop = spread.VerticalScatter.Of(random) - spread.Radius;
        _effectActors.SpawnRoomEffectActor(new Position16<RoomPixels>(
            OffRoomPlaces.Place(projectile.Position.X.Whole + replayShift),
            OffRoomPlaces.Place(projectile.Position.Y.Whole + replayDrop)), kind, SpriteGraphics.SharedStandard);
    }

    /// <summary>
    /// The center is checked to lie within 0 to span − 1 on each axis. One random number is drawn
    /// first and decides only the two signs; the offset draws come after it, so the order of reads
    /// from the room generator is fixed.
    /// </summary>
    internal void Scatter(EnemyProjectile projectile, EnemyProjectileScatter scatter)
    {
        Ensure.NotNull(projectile, nameof(projectile));
        var xSampleField = RandomSampleField.OneOf(scatter.Span.X);
        var centerX = Ensure.BetweenInclusive(0, scatter.Span.X - 1, scatter.Center.X, "scatter.Center.X");
        var ySampleField = RandomSampleField.OneOf(scatter.Span.Y);
        var centerY = Ensure.BetweenInclusive(0, scatter.Span.Y - 1, scatter.Center.Y, "scatter.Center.Y");
        var random = _room.Random.Generate();

        int xOffset;
        // Draws repeat until the sample is at least the center, so the offset before signing is
        // never negative. For example, with center 2, draws of 1 and then 5 give an offset of 3.
        do
        {
            xOffset = RandomSampleFieldSelections.Next(_room.Random, xSampleField) - centerX;
        } while (xOffset < 0);
        if (EnemyProjectileScatterDefinitions.XOffsetTurnsLeft.IsTakenBy(random))
        {
            xOffset = -xOffset;
        }
        // x is moved before y is sampled, and each coordinate goes through OffRoomPlaces.
        projectile.Position = OffRoomPlaces.WithWholeX<RoomPixels>(projectile.Position, projectile.Position.X.Whole + xOffset);

        int yOffset;
        do
        {
            yOffset = RandomSampleFieldSelections.Next(_room.Random, ySampleField) - centerY;
        } while (yOffset < 0);
        if (EnemyProjectileScatterDefinitions.YOffsetTurnsUp.IsTakenBy(random))
        {
            yOffset = -yOffset;
        }
        projectile.Position = OffRoomPlaces.WithWholeY<RoomPixels>(projectile.Position, projectile.Position.Y.Whole + yOffset);
    }

    /// <summary>
    /// Does nothing when the pool is full. Otherwise it sets the whole-pixel position after the
    /// definition has been applied.
    /// </summary>
    internal void SpawnDustOrExplosion(Position16<RoomPixels> position, DustExplosionAnimation animation)
    {
        EnemyProjectile? projectile = AllocateEnemyProjectile(RoomEnemyProjectileKind.DustOrExplosion,
            DustExplosionProjectileBehavior.Instance, SpriteGraphics.SharedStandard,
            new DustExplosionProjectileAnimation(animation));
        if (projectile == null)
        {
            return;
        }
        projectile.Position = projectile.Position.WithWhole(position);
    }

    /// <summary>
    /// The dud effect appears at the shot's position, the sound is queued at low priority and the
    /// shot is used up.
    /// </summary>
    internal void CreateEnemyProjectileDudShot(SamusProjectileOccupant projectile)
    {
        _effectActors.SpawnRoomEffectActor(projectile.Position.Whole, RoomEffectActorKind.DudShot, SpriteGraphics.SharedStandard);
        QueueDudSound(SoundRequestPriority.Low);
        projectile.Spend();
    }

    /// <summary>
    /// Unlike the shot version, this only shows the effect and plays the sound; the bomb itself is
    /// left as it is.
    /// </summary>
    internal void CreateBombDudShot(SamusBomb bomb)
    {
        _effectActors.SpawnRoomEffectActor(Ensure.NotNull(bomb, nameof(bomb)).Position.Whole, RoomEffectActorKind.DudShot, SpriteGraphics.SharedStandard);
        QueueDudSound(SoundRequestPriority.Low);
    }

    /// <summary>
    /// Deletes when the measure from CameraPastRoomEdge.FromCamera reaches 288 or more; 288 itself
    /// deletes.
    /// </summary>
    internal static void DeleteEnemyProjectileIfVerticallyOffScreen(EnemyProjectile projectile, int cameraY)
    {
        if (CameraPastRoomEdge.FromCamera(projectile.Position.Y.Whole, cameraY) >= 288)
        {
            projectile.Delete();
        }
    }

    /// <summary>
    /// Each call uses up one number from the room generator, which is shared with the scatter and
    /// death-sprite code, so it shifts their later results.
    /// </summary>
    internal bool TakeRandomAnimationChange()
    {
        // Reaching the branch reads a new random number for the choice.
        return EnemyProjectileRandomBranchDefinitions.RandomAnimationChange.IsTakenBy(_room.Random.Generate());
    }

    /// <summary>
    /// What each common cue does: a scatter spreads the projectile at random,
    /// a signal runs the action its kind names.
    /// </summary>
    private static EnemyProjectileCommonCueReactions<ApplyCommonCueContext> ApplyCommonCueReactions { get; } =
        new(
            (EnemyProjectileCommonCue.Scatter scatter, ApplyCommonCueContext context) =>
                context.Owner.Scatter(context.Projectile, scatter.Spread),
            (EnemyProjectileCommonCue.Signal signal, ApplyCommonCueContext context) =>
                ApplyCommonCueForEnemyProjectileCommonCueKind[signal.Kind](context.Projectile));

    /// <summary>
    /// Built on first use. Delete removes the projectile, and ReturnToOrigin sets the whole
    /// position to the anchor while keeping the fraction.
    /// </summary>
    private static IdentityTable<EnemyProjectileCommonCueKind, Action<EnemyProjectile>> ApplyCommonCueForEnemyProjectileCommonCueKind =>
        field ??= new(new Dictionary<EnemyProjectileCommonCueKind, Action<EnemyProjectile>>
        {
            [EnemyProjectileCommonCueKind.Delete] = projectile => projectile.Delete(),
            [EnemyProjectileCommonCueKind.ReturnToOrigin] = projectile =>
                projectile.Position = projectile.Position.WithWhole(projectile.Anchor)
        });

    /// <summary>
    /// The reactions are static, so the context carries this engine; Scatter needs the instance's
    /// room random generator.
    /// </summary>
    internal void ApplyCommonCue(EnemyProjectile projectile, EnemyProjectileCommonCue cue)
    {
        cue.React(ApplyCommonCueReactions, new ApplyCommonCueContext(projectile, this));
    }

    private readonly partial record struct ApplyCommonCueContext(
        EnemyProjectile Projectile, EnemyProjectileEngine Owner);

    /// <summary>
    /// A place held for the pre-Phantoon room, and the hold that frees it.
    /// </summary>
    private sealed partial record HeldPlace(int Place, PrePhantoonRoomHeldProjectilePlace Hold);
}
