/*
 * Spawns the projectiles thrown by the bomb and golden Torizo and runs their motion each frame.
 * Every spawn method asks the projectile engine for a slot and returns quietly if none is free,
 * then places the projectile relative to the Torizo, mirroring offsets by facing, and draws speed
 * or jitter from the room's random generator. Four TorizoProjectileBehavior instances own the
 * projectiles, differing only in shot animation and in which per-projectile state tables they
 * fill. The engine drives each behaviour through Move, which dispatches to the static motion
 * routines, and through RunCue, which applies animation cues that switch motions, flip damage,
 * blocking and depth flags, or branch the animation. Per-projectile state must be started at
 * spawn, before any motion or cue reads it.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Torizo;

internal sealed partial class TorizoAttacks
{
    /// <summary>
    /// Supplies the room's random generator; every randomized spawn draws from it, so the order of
    /// draws in each method shapes the values later spawns get.
    /// </summary>
    readonly EnemyRoomBinding _room;
    /// <summary>
    /// Hands out projectile slots; each spawn method checks for a free slot before drawing any
    /// random value, so a failed spawn leaves the random sequence untouched.
    /// </summary>
    readonly EnemyProjectileEngine _projectiles;

    /// <summary>
    /// Creates the shared projectile behavior and one behavior for each attack that has its own shot animation.
    /// </summary>
    internal TorizoAttacks(EnemyRoomBinding room, EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio, EnemyDeathsAndDrops deathsAndDrops)
    {
        // The four behaviours share the same services; only the shot segment differs, and only
        // TorizoProjectiles passes null.
        _room = room; _projectiles = projectiles;
        // With shot null, ShotAnimation falls back to the base behaviour's animation.
        TorizoProjectiles = new(room, projectiles, audio, deathsAndDrops, shot: null);
        ChozoOrb = new(room, projectiles, audio, deathsAndDrops, TorizoProjectileSegment.ChozoOrbShot);
        Egg = new(room, projectiles, audio, deathsAndDrops, TorizoProjectileSegment.ChozoOrbWallImpact);
        SuperMissile = new(room, projectiles, audio, deathsAndDrops, TorizoProjectileSegment.SuperMissileImpact);
    }

    internal TorizoProjectileBehavior TorizoProjectiles { get; }
    /// <summary>
    /// Orb, egg and missile get their own behaviour instances, so each one's state table (Orbs,
    /// Eggs, Held) lives on the behaviour that the motion and cue code receive as owner; for
    /// example SpawnGoldenTorizoEgg starts state in Egg.Eggs and BounceEgg reads it back through
    /// owner.Eggs.
    /// </summary>
    internal TorizoProjectileBehavior ChozoOrb { get; }
    internal TorizoProjectileBehavior Egg { get; }
    internal TorizoProjectileBehavior SuperMissile { get; }

    #region Projectile kinds

    /// <summary>The low-health drool, thrown at a random heading around the Torizo's facing.</summary>
    internal void SpawnBombTorizoLowHealthDrool(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState)
    {
        // Finding the vacancy first keeps the form roll inside the Spawn arguments from being
        // drawn when no slot is free.
        if (_projectiles.FindVacancy() is not { } vacancy) return;
        // The form roll is the first of two draws here; the heading roll at the next step is the
        // second.
        EnemyProjectile projectile = _projectiles.Spawn(vacancy, RoomEnemyProjectileKind.BombTorizoLowHealthDrool,
            TorizoProjectiles, SpriteGraphics.SpawnedBy(occupant, torizo.Shading),
            new TorizoProjectileAnimation(TorizoProjectiles, TorizoRandomDefinitions.LowHealthDroolForm.Choose(_room.Random.Generate())));
        // One roll feeds both cases: the turning angle when the Torizo is turning, or the spread
        // around its facing otherwise.
        int roll = _room.Random.Generate();
        Offset16<RoomPixels> placement = TorizoProjectilePlacementDefinitions.LowHealthDrool;
        // The placement is given for a right-facing Torizo and mirrored in X when it faces left.
        projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole
            + (TorizoFacing.FacesRight(torizoEnemyState) ? placement : placement.MirroredX()));
        // While turning the heading comes straight from the roll; otherwise DroolHeading bends the
        // facing's base heading by the rolled spread.
        TrigonometryAngle direction = TorizoFacing.Posture(torizoEnemyState).IsTurning
            ? new TrigonometryAngle(TorizoRandomRolls.DroolTurningAngle.Of(roll))
            : DroolHeading(TorizoFacing.Posture(torizoEnemyState).Facing, TorizoRandomDefinitions.DroolFacingSpread.Of(roll));
        // Launch speed is split along the heading by VelocityAlong.
        projectile.Velocity = VelocityAlong(TorizoMotionDefinitions.DroolLaunchSpeed, direction);
    }

    /// <summary>Drool dropped at a random spot just ahead of the Torizo.</summary>
    internal void SpawnTorizoInitialDrool(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState)
    {
        // This kind maps to no starting motion in StartingMotions; DroolFalling is only entered
        // through the StartDroolFall cue.
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.TorizoInitialDrool, TorizoProjectiles,
            SpriteGraphics.SpawnedBy(occupant, torizo.Shading),
            new TorizoProjectileAnimation(TorizoProjectiles, TorizoProjectileSegment.DroolNoDelay)) is not { } projectile) return;
        // A single roll supplies both the vertical jitter and the starting fall speed.
        int roll = _room.Random.Generate();
        // The jitter is added to the Torizo's whole Y, and the projectile is then placed five
        // pixels above that point.
        int topY = TorizoRandomDefinitions.InitialDroolYJitter.Of(roll) + torizo.Position.Y.Whole;
        projectile.Position = projectile.Position.WithWholeY(topY - 5);
        projectile.Velocity = projectile.Velocity.WithY(TorizoRandomDefinitions.InitialDroolFall.Of(roll));
        // A second, separate draw gives the horizontal jitter, which is added to the Torizo's
        // whole X.
        int offsetX = _room.Random.Next(TorizoRandomDefinitions.InitialDroolXJitter) + torizo.Position.X.Whole;
        // Worked example: Torizo X 100 and jitter 3 give 103; facing right it becomes 111, facing
        // left 95, and while turning it stays at 103.
        projectile.Position = projectile.Position.WithWholeX(
            TorizoFacing.Posture(torizoEnemyState).IsTurning ? offsetX
            : TorizoFacing.FacesRight(torizoEnemyState) ? offsetX + 8 : offsetX - 8);
        // Horizontal speed is cleared, so the drool only drops straight down.
        projectile.Velocity = projectile.Velocity.WithX(SignedEightEight.Zero);
    }

    /// <summary>
    /// Turns a facing and a rolled spread into the drool's heading.
    /// </summary>
    internal static TrigonometryAngle DroolHeading(HorizontalDirection facing, int spread) =>
        (facing == HorizontalDirection.Right ? TorizoMotionDefinitions.DroolHeadingFacingRight
            : TorizoMotionDefinitions.DroolHeadingFacingLeft).TurnedBySteps(spread - 8);

    /// <summary>Turns a facing and a rolled spread into the eye beam's heading.</summary>
    internal static TrigonometryAngle EyeBeamHeading(HorizontalDirection facing, int spread) =>
        (facing == HorizontalDirection.Right ? TorizoMotionDefinitions.EyeBeamHeadingFacingRight
            : TorizoMotionDefinitions.EyeBeamHeadingFacingLeft).TurnedBySteps(spread - 8);

    /// <summary>Splits a speed along a heading into the two velocity axes.</summary>
    internal static PixelVelocity<RoomPixels> VelocityAlong(SignedEightEight speed, TrigonometryAngle heading) =>
        new(SpeedAlongAngle.Along(speed, heading), SpeedAlongAngle.Along(speed, heading - TrigonometryAngle.QuarterTurn));

    /// <summary>Bomb Torizo's explosive swipe, placed at the given offset, mirrored when the Torizo faces right.</summary>
    internal void SpawnBombTorizoExplosiveSwipe(RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState, Offset16<RoomPixels> placement)
    {
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.BombTorizoExplosiveSwipe,
            TorizoProjectiles, SpriteGraphics.SharedStandard,
            new TorizoProjectileAnimation(TorizoProjectiles, TorizoProjectileSegment.ExplosiveSwipe)) is not { } projectile) return;
        projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole
            + (TorizoFacing.FacesRight(torizoEnemyState) ? placement.MirroredX() : placement));
    }

    /// <summary>Bomb Torizo's low-health burst at the given site, anchored where it appears.</summary>
    internal void SpawnBombTorizoLowHealthExplosion(RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState, BombTorizoExplosionSite site)
    {
        // The placement depends only on the site and facing, so it is worked out before the slot
        // is taken.
        Offset16<RoomPixels> placement = BombTorizoAttacks.LowHealthExplosion(site, TorizoFacing.Posture(torizoEnemyState).Facing);
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.BombTorizoLowHealthExplosion,
            TorizoProjectiles, SpriteGraphics.SharedStandard,
            new TorizoProjectileAnimation(TorizoProjectiles, TorizoProjectileSegment.LowHealthExplosion)) is not { } projectile) return;
        projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole + placement);
        // Anchor records the spawn point so a ReturnToOrigin cue can snap the burst back to it.
        projectile.Anchor = projectile.Position.Whole;
    }

    /// <summary>The Torizo's own death explosion, centred where the Torizo died.</summary>
    internal void SpawnDeathExplosion(RoomEnemyPlace torizo)
    {
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.TorizoDeathExplosion, TorizoProjectiles,
            SpriteGraphics.SharedStandard,
            new TorizoProjectileAnimation(TorizoProjectiles, TorizoProjectileSegment.DeathExplosion)) is not { } projectile) return;
        projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole);
        // The anchor is the Torizo's own position, which ReturnToOrigin restores.
        projectile.Anchor = torizo.Position.Whole;
    }

    /// <summary>
    /// Toward picks the orb definition for the Torizo's facing; its animation, offset and base
    /// velocity all come from it.
    /// </summary>
    internal void SpawnBombTorizoChozoOrb(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState)
    {
        TorizoRandomizedProjectileDefinition definition = TorizoRandomizedProjectileDefinitions.BombChozoOrb.Toward(TorizoFacing.Posture(torizoEnemyState).Facing);
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.BombTorizoChozoOrb, ChozoOrb,
            SpriteGraphics.SpawnedBy(occupant, torizo.Shading),
            new TorizoProjectileAnimation(ChozoOrb, definition.Animation)) is not { } projectile) return;
        // Stores the bomb Torizo's drop-chance table, which the SpawnOrbDrops cue reads later
        // through RequestTorizoChozoOrbDrop.
        ChozoOrb.Orbs.Start(projectile, new(TorizoChozoOrbDefinitions.BombTorizoOrbDropChances));
        // Position and jittered velocity are set last, using two more random draws.
        InitializeTorizoRandomizedProjectile(projectile, torizo, definition);
    }

    /// <summary>
    /// Bomb and golden sonic booms share one spawn routine and differ only in the kind; both start
    /// in SonicBoomFlying.
    /// </summary>
    internal void SpawnBombTorizoSonicBoom(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState) =>
        SpawnTorizoSonicBoom(occupant, torizo, torizoEnemyState, RoomEnemyProjectileKind.BombTorizoSonicBoom);
    internal void SpawnGoldenTorizoSonicBoom(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState) =>
        SpawnTorizoSonicBoom(occupant, torizo, torizoEnemyState, RoomEnemyProjectileKind.GoldenTorizoSonicBoom);

    /// <summary>
    /// The sonic boom flies high or low, as a roll decides.
    /// </summary>
    void SpawnTorizoSonicBoom(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState, RoomEnemyProjectileKind kind)
    {
        // Facing is read before allocation because it picks the animation passed to the engine.
        bool faceRight = TorizoFacing.FacesRight(torizoEnemyState);
        if (_projectiles.AllocateEnemyProjectile(kind, TorizoProjectiles,
            SpriteGraphics.SpawnedBy(occupant, torizo.Shading),
            new TorizoProjectileAnimation(TorizoProjectiles,
                faceRight ? TorizoProjectileSegment.SonicBoomRight : TorizoProjectileSegment.SonicBoomLeft)) is not { } projectile) return;
        // The high or low choice is the only random draw in this spawn.
        bool highFlight = TorizoRandomDefinitions.SonicBoomFliesHigh.IsTakenBy(_room.Random.Generate());
        Offset16<RoomPixels> placement = highFlight ? TorizoProjectilePlacementDefinitions.HighSonicBoom : TorizoProjectilePlacementDefinitions.LowSonicBoom;
        // Placement is defined for right facing; facing left mirrors it and negates the launch
        // speed.
        if (faceRight)
        {
            projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole + placement);
            projectile.Velocity = projectile.Velocity.WithX(TorizoMotionDefinitions.SonicBoomLaunchSpeed);
        }
        else
        {
            projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole + placement.MirroredX());
            projectile.Velocity = projectile.Velocity.WithX(-TorizoMotionDefinitions.SonicBoomLaunchSpeed);
        }
    }

    /// <summary>
    /// Same steps as the bomb orb, but with the golden definition and drop chances; this kind
    /// starts in GoldenOrbBouncing.
    /// </summary>
    internal void SpawnGoldenTorizoChozoOrb(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState)
    {
        TorizoRandomizedProjectileDefinition definition = TorizoRandomizedProjectileDefinitions.GoldenChozoOrb.Toward(TorizoFacing.Posture(torizoEnemyState).Facing);
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.GoldenTorizoChozoOrb, ChozoOrb,
            SpriteGraphics.SpawnedBy(occupant, torizo.Shading),
            new TorizoProjectileAnimation(ChozoOrb, definition.Animation)) is not { } projectile) return;
        ChozoOrb.Orbs.Start(projectile, new(TorizoChozoOrbDefinitions.GoldenTorizoOrbDropChances));
        InitializeTorizoRandomizedProjectile(projectile, torizo, definition);
    }

    internal void SpawnGoldenTorizoEgg(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState state)
    {
        // Takes the facing from state.Posture directly rather than through TorizoFacing.
        var definition = TorizoRandomizedProjectileDefinitions.GoldenEgg.Toward(state.Posture.Facing);
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.GoldenTorizoEgg, Egg,
            SpriteGraphics.SpawnedBy(occupant, torizo.Shading),
            new TorizoProjectileAnimation(Egg, definition.Animation)) is not { } egg) return;
        // The egg state is seeded with the laying facing; BounceEgg later flips Facing on wall
        // bounces and uses it for the charge direction.
        Egg.Eggs.Start(egg, new(state.Posture.Facing));
        // The egg is also recorded in the Torizo's LaidEggs list.
        state.LaidEggs.Add(egg);
        InitializeTorizoRandomizedProjectile(egg, torizo, definition);
    }

    /// <summary>
    /// The missile starts in SuperMissileHeld and stays in the Torizo's hand until a
    /// ThrowSuperMissile cue starts its flight.
    /// </summary>
    internal void SpawnGoldenTorizoSuperMissile(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState)
    {
        bool faceRight = TorizoFacing.FacesRight(torizoEnemyState);
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.GoldenTorizoSuperMissile, SuperMissile,
            SpriteGraphics.SpawnedBy(occupant, torizo.Shading),
            new TorizoProjectileAnimation(SuperMissile,
                faceRight ? TorizoProjectileSegment.SuperMissileHolding : TorizoProjectileSegment.SuperMissileHoldLeft)) is not { } projectile) return;
        // Held records the Torizo's place and state so HoldSuperMissile can follow it every frame.
        SuperMissile.Held.Start(projectile, new(torizo, torizoEnemyState));
        // The first placement uses CaughtSuperMissile; each held frame after that uses
        // HeldSuperMissile.
        Offset16<RoomPixels> placement = TorizoProjectilePlacementDefinitions.CaughtSuperMissile;
        projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole + (faceRight ? placement : placement.MirroredX()));
    }

    internal void SpawnGoldenTorizoEyeBeam(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState)
    {
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.GoldenTorizoEyeBeam, TorizoProjectiles,
            SpriteGraphics.SpawnedBy(occupant, torizo.Shading),
            new TorizoProjectileAnimation(TorizoProjectiles, TorizoProjectileSegment.EyeBeam)) is not { } projectile) return;
        // The owner is recorded so the FloorImpactWaited cue can check the Torizo's
        // EyeBeamExplosionsEnabled.
        TorizoProjectiles.Held.Start(projectile, new(torizo, torizoEnemyState));
        TorizoPosture posture = TorizoFacing.Posture(torizoEnemyState);
        HorizontalDirection facing = posture.Facing;
        Offset16<RoomPixels> muzzle = TorizoProjectilePlacementDefinitions.EyeBeamMuzzle;
        projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole + (facing == HorizontalDirection.Right ? muzzle : muzzle.MirroredX()));
        // Two draws are discarded so the spread roll lands at the same point in the random
        // sequence as if a velocity jitter had been drawn.
        SkipVelocityJitter();
        // Spread feeds EyeBeamHeading, where it is centred by subtracting 8.
        int spread = _room.Random.Next(TorizoRandomRolls.EyeBeamSpread);
        TrigonometryAngle angle = EyeBeamHeading(facing, spread);
        projectile.Velocity = VelocityAlong(TorizoMotionDefinitions.EyeBeamSpeed, angle);
    }

    /// <summary>
    /// Every egg and orb shares this start: a fixed offset from the Torizo and a jittered velocity.
    /// </summary>
    internal void InitializeTorizoRandomizedProjectile(EnemyProjectile projectile, RoomEnemyPlace torizo, TorizoRandomizedProjectileDefinition definition)
    {
        // Definition.Offset is added as given; any mirroring for facing is already built into the
        // definition returned by Toward.
        projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole + definition.Offset);
        // Jitter adds two random draws on top of the definition's base velocity.
        projectile.Velocity = definition.BaseVelocity + DrawVelocityJitter();
    }

    /// <summary>
    /// Maps one raw roll to a jitter amount for one axis.
    /// </summary>
    static SignedEightEight VelocityJitter(int random) => TorizoRandomDefinitions.VelocityJitter.Of(random);

    /// <summary>
    /// C# evaluates arguments left to right, so the X jitter takes the first draw and the Y jitter
    /// the second.
    /// </summary>
    PixelVelocity<RoomPixels> DrawVelocityJitter() =>
        new(VelocityJitter(_room.Random.Generate()), VelocityJitter(_room.Random.Generate()));

    /// <summary>
    /// Throws away the two random values a velocity jitter would have taken.
    /// </summary>
    void SkipVelocityJitter()
    {
        // Advances twice, matching the two draws made by DrawVelocityJitter.
        _room.Random.Advance();
        _room.Random.Advance();
    }

    internal void SpawnLandingDust(RoomEnemyPlace torizo, HorizontalDirection foot)
    {
        // The foot picks both the dust animation and which way the placement is mirrored.
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.TorizoLandingDust, TorizoProjectiles,
            SpriteGraphics.SharedStandard, new TorizoProjectileAnimation(TorizoProjectiles,
                foot == HorizontalDirection.Right ? TorizoProjectileSegment.DustRight : TorizoProjectileSegment.DustLeft)) is not { } projectile) return;
        // The placement is given for the right foot and mirrored for the left.
        Offset16<RoomPixels> placement = TorizoProjectilePlacementDefinitions.RightFootDust;
        projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole + (foot == HorizontalDirection.Right ? placement : placement.MirroredX()));
    }

    /// <summary>A piece of the breaking statue, placed at its block in the room and starting to fall.</summary>
    public void SpawnBombTorizoStatueBreakingProjectile(BombTorizoStatueProjectileRequest request)
    {
        // request.Fragment indexes the fragment table, which gives each piece its animation and
        // offset.
        BombTorizoStatueFragmentDefinition fragment = BombTorizoStatueFragmentDefinitions.Fragments[request.Fragment];
        if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.BombTorizoStatueBreaking, TorizoProjectiles,
            SpriteGraphics.SharedStandard,
            new TorizoProjectileAnimation(TorizoProjectiles, fragment.Animation)) is not { } projectile) return;
        // Positioned from the room-object block converted to room pixels, not from the Torizo.
        projectile.Position = projectile.Position.WithWhole(RoomGridConversions.ToRoomPixels(request.RoomObjectBlock) + fragment.Offset);
        projectile.Velocity = projectile.Velocity.WithY(BombTorizoStatueFragmentDefinitions.InitialFallSpeed);
        // Stores the fragment's acceleration; DropStatueFragment reads it back when this piece is
        // the engine's LatestInFirstPlace.
        TorizoProjectiles.StatueFragments.Start(projectile, new(BombTorizoStatueFragmentDefinitions.Acceleration));
    }

    #endregion

    #region Projectile motion behaviours

    /// <summary>The bomb Torizo's chozo orb: it falls until it hits a wall or the floor, then bursts.</summary>
    internal static void DropBombOrb(TorizoProjectileBehavior owner, EnemyProjectile projectile, RoomLevelData level)
    {
        // The horizontal move runs first; a wall hit ends the frame, so the orb does not move
        // vertically on that frame.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
        {
            projectile.StartAnimation(new TorizoProjectileAnimation(owner, TorizoProjectileSegment.ChozoOrbWallImpact));
            projectile.CanDamageSamus = false;
            return;
        }
        // A vertical hit counts as landing only when the orb is not rising; a hit while rising
        // falls through to gravity.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical) && !projectile.Velocity.Y.IsNegative)
        {
            projectile.Position = projectile.Position.WithWholeY(FloorBurstY(projectile));
            projectile.StartAnimation(new TorizoProjectileAnimation(owner, TorizoProjectileSegment.ChozoOrbFloorImpact));
            projectile.CanDamageSamus = false;
            return;
        }
        projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + TorizoMotionDefinitions.BombOrbGravity);
        // Once the falling speed reaches RunawaySpeed the orb is deleted instead of falling
        // further.
        if (IsRunaway(projectile.Velocity.Y)) projectile.Delete();
    }

    internal static void FlySonicBoom(TorizoProjectileBehavior owner, EnemyProjectile projectile, RoomLevelData level)
    {
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
        {
            projectile.StartAnimation(new TorizoProjectileAnimation(owner, TorizoProjectileSegment.SonicBoomWallImpact));
            // Anchor marks the impact point so a ReturnToOrigin cue can pin the burst there.
            projectile.Anchor = projectile.Position.Whole;
            projectile.CanDamageSamus = false;
            return;
        }
        // The horizontal speed is increased by SonicBoomAcceleration every frame the boom does not
        // hit a wall.
        projectile.Velocity = projectile.Velocity.WithX(projectile.Velocity.X.SpedUpBy(TorizoMotionDefinitions.SonicBoomAcceleration));
        if (IsRunaway(projectile.Velocity.X)) projectile.Delete();
    }

    /// <summary>Drool slows as it flies, falls, and bursts on a wall or the ground.</summary>
    internal static void DropDrool(TorizoProjectileBehavior owner, EnemyProjectile projectile, RoomLevelData level)
    {
        // A wall impact starts the splash but leaves CanDamageSamus as it is, unlike the orbs.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
        {
            projectile.StartAnimation(new TorizoProjectileAnimation(owner, TorizoProjectileSegment.DroolWallImpact));
            return;
        }
        // Drag is toward zero; if it would carry the speed past zero, the drift speed takes over.
        SignedEightEight speed = projectile.Velocity.X;
        SignedEightEight draggedSpeed = speed.DraggedBy(TorizoMotionDefinitions.DroolDrag);
        // If dragging flips the sign, for example from slightly positive to negative, the fixed
        // DroolPastRestDrift replaces it.
        projectile.Velocity = projectile.Velocity.WithX(draggedSpeed.IsNegative == speed.IsNegative
            ? draggedSpeed : TorizoMotionDefinitions.DroolPastRestDrift);
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical) && !projectile.Velocity.Y.IsNegative)
        {
            // The splash is lifted by DroolSplashLift before the floor animation starts.
            projectile.Position = projectile.Position.WithWhole(
                projectile.Position.Whole + TorizoProjectilePlacementDefinitions.DroolSplashLift);
            projectile.StartAnimation(new TorizoProjectileAnimation(owner, TorizoProjectileSegment.DroolFloorImpact));
            return;
        }
        // Gravity is added after both moves; the missile flight uses the same constant.
        projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + TorizoMotionDefinitions.DroolAndMissileGravity);
        if (IsRunaway(projectile.Velocity.Y)) projectile.Delete();
    }

    /// <summary>The golden Torizo's chozo orb: bounces off walls and the floor, losing speed, and bursts once it settles.</summary>
    internal static void BounceGoldenOrb(TorizoProjectileBehavior owner, EnemyProjectile projectile, RoomLevelData level)
    {
        // A wall hit reverses X but does not end the frame, so the vertical move still runs.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
            projectile.Velocity = projectile.Velocity.WithX(-projectile.Velocity.X);
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical) && !projectile.Velocity.Y.IsNegative)
        {
            // Only a floor bounce slows the horizontal speed.
            projectile.Velocity = projectile.Velocity.WithX(projectile.Velocity.X.DraggedBy(TorizoMotionDefinitions.GoldenOrbBounceDrag));
            // The bounce halves the speed and reverses it; for example a falling speed of 3.0
            // becomes -1.5.
            projectile.Velocity = projectile.Velocity.WithY(-projectile.Velocity.Y.DividedRoundingDown(2));
            // Settles once the rebound is upward but no faster than SettledBounceSpeed; this
            // motion has no runaway deletion.
            if (HasSettled(projectile.Velocity.Y))
            {
                projectile.Position = projectile.Position.WithWholeY(FloorBurstY(projectile));
                projectile.StartAnimation(new TorizoProjectileAnimation(owner, TorizoProjectileSegment.ChozoOrbFloorImpact));
                projectile.CanDamageSamus = false;
                return;
            }
        }
        projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + TorizoMotionDefinitions.GoldenOrbGravity);
    }

    /// <summary>The golden Torizo's egg: bounces like the orb at first, then hatches and changes behaviour.</summary>
    internal static void BounceEgg(TorizoProjectileBehavior owner, EnemyProjectile projectile, RoomLevelData level)
    {
        GoldenTorizoEggState egg = owner.Eggs.Of(projectile);
        // The hatch timer steps first each frame; on the frame it runs out the egg skips movement
        // and gets its hatching animation and speed instead.
        if (egg.HatchTimer.StepRunsOut())
        {
            // The animation follows the laying facing, while the speed follows the current Facing,
            // which wall bounces may have flipped.
            projectile.StartAnimation(new TorizoProjectileAnimation(owner, egg.LaidFacing == HorizontalDirection.Right ? TorizoProjectileSegment.EggHatchingRight : TorizoProjectileSegment.EggHatchingLeft));
            projectile.Velocity = projectile.Velocity.WithX(TorizoMotionDefinitions.EggHatchingSpeed.Toward(egg.Facing));
            return;
        }
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
        {
            projectile.Velocity = projectile.Velocity.WithX(-projectile.Velocity.X);
            // Facing is flipped together with the speed so the later charge heads away from the
            // last wall touched.
            egg.Facing = egg.Facing.Reversed();
        }
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical) && !projectile.Velocity.Y.IsNegative)
        {
            projectile.Velocity = projectile.Velocity.WithX(projectile.Velocity.X.DraggedBy(TorizoMotionDefinitions.EggBounceDrag));
            // Unlike the orb, the egg keeps its full vertical speed on a bounce.
            projectile.Velocity = projectile.Velocity.WithY(-projectile.Velocity.Y);
        }
        // EggAcceleration serves as the egg's gravity here and as its charge acceleration later.
        projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + TorizoMotionDefinitions.EggAcceleration);
        if (IsRunaway(projectile.Velocity.Y)) projectile.Delete();
    }

    internal static void RunGoldenTorizoEggHorizontalCharge(TorizoProjectileBehavior owner, EnemyProjectile projectile, RoomLevelData level)
    {
        // Reaching a wall ends the charge: the egg switches to EggDropping with its vertical speed
        // cleared.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
        {
            projectile.StartMotion(owner, TorizoProjectileMotion.EggDropping);
            projectile.Velocity = projectile.Velocity.WithY(SignedEightEight.Zero);
            return;
        }
        // The charge speed grows by EggAcceleration every frame toward Facing, and nothing in this
        // routine caps it.
        projectile.Velocity = projectile.Velocity.WithX(
            owner.Eggs.Of(projectile).Facing == HorizontalDirection.Right
                ? projectile.Velocity.X + TorizoMotionDefinitions.EggAcceleration
                : projectile.Velocity.X - TorizoMotionDefinitions.EggAcceleration);
    }

    internal static void RunGoldenTorizoEggFall(TorizoProjectileBehavior owner, EnemyProjectile projectile, RoomLevelData level)
    {
        // Any vertical contact ends the fall with the falling animation chosen by Facing; velocity
        // is left unchanged on that frame.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical))
        {
            projectile.StartAnimation(new TorizoProjectileAnimation(owner,
                owner.Eggs.Of(projectile).Facing == HorizontalDirection.Right
                    ? TorizoProjectileSegment.EggFallingRight : TorizoProjectileSegment.EggFallingLeft));
            return;
        }
        projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + TorizoMotionDefinitions.EggAcceleration);
    }

    /// <summary>A golden super missile goes where it is aimed; it does not turn to follow Samus once thrown.</summary>
    internal static void RunGoldenTorizoSuperMissileFlight(TorizoProjectileBehavior owner, EnemyProjectile projectile, RoomLevelData level)
    {
        // The || short-circuits, so the vertical move runs only when the horizontal move did not
        // collide; a vertical hit while rising is not an impact.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal)
            || (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical) && !projectile.Velocity.Y.IsNegative))
        {
            projectile.StartAnimation(new TorizoProjectileAnimation(owner, TorizoProjectileSegment.SuperMissileImpact));
            return;
        }
        // Gravity pulls the missile down after it is thrown, and it is deleted once its falling
        // speed reaches RunawaySpeed.
        projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + TorizoMotionDefinitions.DroolAndMissileGravity);
        if (IsRunaway(projectile.Velocity.Y)) projectile.Delete();
    }

    /// <summary>Aims the missile at Samus, with the aim folded into the half turn on the given side.</summary>
    internal static void SetGoldenTorizoSuperMissileVelocity(EnemyProjectile projectile, SamusState samus, HorizontalDirection turn)
    {
        // The aim comes from the vector pointing from the missile to Samus.
        TrigonometryAngle aim = EnemyMath.CalculateAimAngle(samus.Position.Whole - projectile.Position.Whole);
        // The aim is folded into the half turn on the given side: the AimSuperMissileTowardSamus
        // cue passes Right and the AimSuperMissileAwayFromSamus cue passes Left.
        TrigonometryAngle half = aim.InHalfTurnToward(turn);
        // X is taken a quarter turn past the folded angle and Y a half turn past it, which differs
        // from the axis split used by VelocityAlong.
        projectile.Velocity = new(SpeedAlongAngle.Along(TorizoMotionDefinitions.ThrownSuperMissileSpeed, half + TrigonometryAngle.QuarterTurn),
            SpeedAlongAngle.Along(TorizoMotionDefinitions.ThrownSuperMissileSpeed, half + TrigonometryAngle.HalfTurn));
    }

    /// <summary>The eye beam: it stops at whichever wall or the floor its aim first reaches.</summary>
    internal static void FlyEyeBeam(TorizoProjectileBehavior owner, EnemyProjectile projectile, RoomLevelData level)
    {
        // The beam has no gravity, so the velocity set at spawn stays constant until it hits
        // something.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
        {
            projectile.StartAnimation(new TorizoProjectileAnimation(owner, TorizoProjectileSegment.EyeBeamWallImpact));
            return;
        }
        // Vertical contact counts in either direction here, with no check on the sign of the
        // speed, and the burst is then snapped to FloorBurstY.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical))
        {
            projectile.Position = projectile.Position.WithWholeY(FloorBurstY(projectile));
            projectile.StartAnimation(new TorizoProjectileAnimation(owner, TorizoProjectileSegment.EyeBeamFloorImpact));
        }
    }

    /// <summary>
    /// The comparison is signed, so only speeds at or above the positive RunawaySpeed count.
    /// </summary>
    static bool IsRunaway(SignedEightEight speed) => speed >= TorizoMotionDefinitions.RunawaySpeed;

    /// <summary>
    /// True only for an upward speed no faster than SettledBounceSpeed, that is a rebound too weak
    /// to keep bouncing.
    /// </summary>
    static bool HasSettled(SignedEightEight speed) => speed.IsNegative && speed >= -TorizoMotionDefinitions.SettledBounceSpeed;

    /// <summary>The Y a floor burst is drawn at: six pixels into the block the projectile is in.</summary>
    static int FloorBurstY(EnemyProjectile projectile) => RoomGridConversions.BlockStart(projectile.Position.Y.Whole) + 6;

    #endregion

    internal sealed partial class TorizoProjectileBehavior(EnemyRoomBinding room, EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio, EnemyDeathsAndDrops deathsAndDrops, TorizoProjectileSegment? shot)
        : EnemyProjectileMotionBehavior<TorizoProjectileMotion>(StartingMotions),
          IEnemyProjectileBranchingCues<TorizoProjectileSegment, TorizoProjectileCue>
    {
        /// <summary>
        /// Kinds mapped to null start with no motion; DroolFalling, StatueFragmentFalling,
        /// EggCharging, EggDropping and SuperMissileThrown appear in no entry and are entered only
        /// later, through cues or through another motion.
        /// </summary>
        static readonly Dictionary<RoomEnemyProjectileKind, TorizoProjectileMotion?> StartingMotions = new()
        {
            [RoomEnemyProjectileKind.BombTorizoSonicBoom] = TorizoProjectileMotion.SonicBoomFlying,
            [RoomEnemyProjectileKind.GoldenTorizoSonicBoom] = TorizoProjectileMotion.SonicBoomFlying,
            [RoomEnemyProjectileKind.GoldenTorizoEyeBeam] = TorizoProjectileMotion.EyeBeamFlying,
            [RoomEnemyProjectileKind.BombTorizoChozoOrb] = TorizoProjectileMotion.BombOrbFalling,
            [RoomEnemyProjectileKind.GoldenTorizoChozoOrb] = TorizoProjectileMotion.GoldenOrbBouncing,
            [RoomEnemyProjectileKind.GoldenTorizoEgg] = TorizoProjectileMotion.EggBouncing,
            [RoomEnemyProjectileKind.GoldenTorizoSuperMissile] = TorizoProjectileMotion.SuperMissileHeld,
            [RoomEnemyProjectileKind.BombTorizoLowHealthDrool] = null,
            [RoomEnemyProjectileKind.TorizoInitialDrool] = null,
            [RoomEnemyProjectileKind.BombTorizoExplosiveSwipe] = null,
            [RoomEnemyProjectileKind.BombTorizoLowHealthExplosion] = null,
            [RoomEnemyProjectileKind.TorizoDeathExplosion] = null,
            [RoomEnemyProjectileKind.BombTorizoStatueBreaking] = null,
            [RoomEnemyProjectileKind.TorizoLandingDust] = null,
        };

        /// <summary>
        /// Side state keyed by projectile; the spawn methods fill it with Start, and motions and
        /// cues read it with Of.
        /// </summary>
        internal EnemyProjectileStates<TorizoChozoOrbState> Orbs { get; } = new();
        internal EnemyProjectileStates<GoldenTorizoEggState> Eggs { get; } = new();
        internal EnemyProjectileStates<TorizoOwnedProjectileState> Held { get; } = new();
        internal EnemyProjectileStates<BombTorizoStatueFragmentState> StatueFragments { get; } = new();

        /// <summary>
        /// Plays the behaviour's own shot segment when one was given at construction.
        /// </summary>
        internal override EnemyProjectileAnimation ShotAnimation() =>
            shot is { } segment ? new TorizoProjectileAnimation(this, segment) : base.ShotAnimation();

        internal override void Move(EnemyProjectileMotionContext context, TorizoProjectileMotion motion)
        {
            var Projectile = context.Projectile;
            MoveForTorizoProjectileMotion[motion](context, Projectile);
        }

        /// <summary>
        /// Built lazily on first use and held per instance, because the lambdas capture this in
        /// order to pass the behaviour as owner.
        /// </summary>
        IdentityTable<TorizoProjectileMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>> MoveForTorizoProjectileMotion => field ??= new(
            new Dictionary<TorizoProjectileMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>>
            {
                [TorizoProjectileMotion.StatueFragmentFalling] = (context, projectile) =>
                    DropStatueFragment(projectile, context.Level),
                [TorizoProjectileMotion.BombOrbFalling] = (context, projectile) =>
                    DropBombOrb(this, projectile, context.Level),
                [TorizoProjectileMotion.GoldenOrbBouncing] = (context, projectile) =>
                    BounceGoldenOrb(this, projectile, context.Level),
                [TorizoProjectileMotion.SonicBoomFlying] = (context, projectile) =>
                    FlySonicBoom(this, projectile, context.Level),
                [TorizoProjectileMotion.DroolFalling] = (context, projectile) =>
                    DropDrool(this, projectile, context.Level),
                [TorizoProjectileMotion.EggBouncing] = (context, projectile) =>
                    BounceEgg(this, projectile, context.Level),
                [TorizoProjectileMotion.EggCharging] = (context, projectile) =>
                    RunGoldenTorizoEggHorizontalCharge(this, projectile, context.Level),
                [TorizoProjectileMotion.EggDropping] = (context, projectile) =>
                    RunGoldenTorizoEggFall(this, projectile, context.Level),
                [TorizoProjectileMotion.SuperMissileHeld] = (context, projectile) =>
                    HoldSuperMissile(projectile),
                [TorizoProjectileMotion.SuperMissileThrown] = (context, projectile) =>
                    RunGoldenTorizoSuperMissileFlight(this, projectile, context.Level),
                [TorizoProjectileMotion.EyeBeamFlying] = (context, projectile) =>
                    FlyEyeBeam(this, projectile, context.Level),
            });

        /// <summary>
        /// pastCue is ignored; the result is either null or a continuation that branches the
        /// animation.
        /// </summary>
        public AnimationContinuation<TorizoProjectileSegment>? RunCue(EnemyProjectileCueContext context, TorizoProjectileCue cue,
            AnimationPlayback<TorizoProjectileSegment> pastCue) =>
            ApplyTorizoProjectileCue(context.Projectile, context.Samus, cue);

        /// <summary>
        /// The context record carries this instance's audio, engine and owner into the static case
        /// table.
        /// </summary>
        private AnimationContinuation<TorizoProjectileSegment>? ApplyTorizoProjectileCue(EnemyProjectile projectile, SamusState samus, TorizoProjectileCue cue) =>
            cue.Match(ApplyTorizoProjectileCueCases, new ApplyTorizoProjectileCueContext(audio, projectiles, projectile, samus, this));

        /// <summary>
        /// Sound, scatter and radius cues act at once and return null; signal cues are dispatched
        /// by their kind.
        /// </summary>
        static TorizoProjectileCueCases<ApplyTorizoProjectileCueContext, AnimationContinuation<TorizoProjectileSegment>?> ApplyTorizoProjectileCueCases { get; } = new(
            (playSound, context) => { context.Audio.QueueEnemySound(playSound.Sound, playSound.Priority); return null; },
            (scatter, context) => { context.Projectiles.Scatter(context.Projectile, scatter.Spread); return null; },
            (setRadius, context) => { context.Projectile.Radius = setRadius.Radius; return null; },
            (signal, context) => ApplyTorizoProjectileCueCasesForTorizoProjectileCueKind[signal.Kind](context));

        /// <summary>
        /// Most kinds change a motion or a flag and return null; Hatch, Follow, FloorImpactWaited
        /// and MayTurnToSmoke can instead return a continuation, the last two only when the
        /// eye-beam explosions are enabled or the engine's random animation change is taken.
        /// </summary>
        static IdentityTable<TorizoProjectileCueKind, Func<ApplyTorizoProjectileCueContext, AnimationContinuation<TorizoProjectileSegment>?>> ApplyTorizoProjectileCueCasesForTorizoProjectileCueKind => field ??= new(
            new Dictionary<TorizoProjectileCueKind, Func<ApplyTorizoProjectileCueContext, AnimationContinuation<TorizoProjectileSegment>?>>
            {
                [TorizoProjectileCueKind.StopMoving] = context => { context.Projectile.HoldStill(); return null; },
                [TorizoProjectileCueKind.StartDroolFall] = context => { context.Projectile.StartMotion(context.Owner, TorizoProjectileMotion.DroolFalling); return null; },
                [TorizoProjectileCueKind.StartFragmentFall] = context => { context.Projectile.StartMotion(context.Owner, TorizoProjectileMotion.StatueFragmentFalling); return null; },
                [TorizoProjectileCueKind.StartEggCharge] = context => { context.Projectile.StartMotion(context.Owner, TorizoProjectileMotion.EggCharging); return null; },
                [TorizoProjectileCueKind.ThrowSuperMissile] = context => { context.Projectile.StartMotion(context.Owner, TorizoProjectileMotion.SuperMissileThrown); return null; },
                [TorizoProjectileCueKind.DrawBehindSamus] = context => { context.Projectile.Depth = EnemyProjectileDepth.BehindSamus; return null; },
                [TorizoProjectileCueKind.StopHarmingSamusAndDrawInFront] = context => { context.Projectile.CanDamageSamus = false; context.Projectile.Depth = EnemyProjectileDepth.InFrontOfSamus; return null; },
                [TorizoProjectileCueKind.PersistOnContactAndDrawInFront] = context => { context.Projectile.PersistsOnSamusContact = true; context.Projectile.Depth = EnemyProjectileDepth.InFrontOfSamus; return null; },
                [TorizoProjectileCueKind.TurnHarmful] = context => { context.Projectile.CanDamageSamus = true; return null; },
                [TorizoProjectileCueKind.TurnHarmfulAndStopBlockingShots] = context => { context.Projectile.CanDamageSamus = true; context.Projectile.BlocksSamusProjectiles = false; return null; },
                [TorizoProjectileCueKind.BlockShots] = context => { context.Projectile.BlocksSamusProjectiles = true; return null; },
                [TorizoProjectileCueKind.Delete] = context => { context.Projectile.Delete(); return null; },
                [TorizoProjectileCueKind.Hatch] = context => TorizoProjectileAnimations.ContinueWith(context.Owner.Eggs.Of(context.Projectile).Facing == HorizontalDirection.Right ? TorizoProjectileSegment.EggHatchedRight : TorizoProjectileSegment.EggHatchedLeft),
                [TorizoProjectileCueKind.FloorImpactWaited] = context => context.Owner.Held.Of(context.Projectile).OwnerState.EyeBeamExplosionsEnabled
                    ? TorizoProjectileAnimations.ContinueWith(TorizoProjectileSegment.EyeBeamFloorFlames) : null,
                [TorizoProjectileCueKind.MayTurnToSmoke] = context => context.Projectiles.TakeRandomAnimationChange() ? TorizoProjectileAnimations.ContinueWith(TorizoProjectileSegment.DeathSmoke) : null,
                [TorizoProjectileCueKind.AimSuperMissileTowardSamus] = context => { SetGoldenTorizoSuperMissileVelocity(context.Projectile, context.Samus, HorizontalDirection.Right); return null; },
                [TorizoProjectileCueKind.AimSuperMissileAwayFromSamus] = context => { SetGoldenTorizoSuperMissileVelocity(context.Projectile, context.Samus, HorizontalDirection.Left); return null; },
                [TorizoProjectileCueKind.SpawnOrbDrops] = context => { context.Owner.RequestTorizoChozoOrbDrop(context.Projectile, context.Samus); return null; },
                [TorizoProjectileCueKind.ReturnToOrigin] = context => { context.Projectile.Position = context.Projectile.Position.WithWhole(context.Projectile.Anchor); return null; },
                [TorizoProjectileCueKind.RaiseDust] = context => { context.Projectile.Position = context.Projectile.Position.WithWhole(context.Projectile.Position.Whole + TorizoProjectilePlacementDefinitions.DustRise); return null; },
                [TorizoProjectileCueKind.StopBlockingShots] = context => { context.Projectile.BlocksSamusProjectiles = false; return null; },
                [TorizoProjectileCueKind.StopHarmingSamus] = context => { context.Projectile.CanDamageSamus = false; return null; },
                [TorizoProjectileCueKind.DrawInFront] = context => { context.Projectile.Depth = EnemyProjectileDepth.InFrontOfSamus; return null; },
                [TorizoProjectileCueKind.Follow] = context => TorizoProjectileAnimations.ContinueWith(TorizoProjectileSegment.SuperMissileSpinning),
            });

        /// <summary>
        /// Runs every held frame and places the missile from the owner's current position and
        /// facing, so it tracks the Torizo while its velocity is left alone.
        /// </summary>
        private void HoldSuperMissile(EnemyProjectile projectile)
        {
            TorizoOwnedProjectileState missile = Held.Of(projectile);
            RoomEnemyPlace torizo = missile.Owner;
            Offset16<RoomPixels> placement = TorizoProjectilePlacementDefinitions.HeldSuperMissile;
            projectile.Position = projectile.Position.WithWhole(torizo.Position.Whole + (TorizoFacing.FacesRight(missile.OwnerState) ? placement : placement.MirroredX()));
        }

        /// <summary>
        /// The drop appears at the orb's current position and uses the chance table stored when the
        /// orb was spawned.
        /// </summary>
        void RequestTorizoChozoOrbDrop(EnemyProjectile projectile, SamusState samus) =>
            deathsAndDrops.SpawnEnemyDropFromChanceTable(projectile.Position.Whole, Orbs.Of(projectile).DropChances, samus);

        /// <summary>A statue fragment falls, at an acceleration set by the projectile first in line, until it lands.</summary>
        private void DropStatueFragment(EnemyProjectile projectile, RoomLevelData level)
        {
            // Only the vertical axis moves, and landing while rising does not count.
            bool landed = EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical);
            if (!projectile.Velocity.Y.IsNegative && landed)
            {
                projectile.HoldStill();
                return;
            }
            // The acceleration depends on what holds the engine's latest first place: an active
            // statue piece supplies its own stored acceleration, any other active projectile gives
            // a different case, and no active holder gives the free case.
            SignedEightEight acceleration = FirstPlaceFallAcceleration.Of(
                projectiles.LatestInFirstPlace is { IsActive: true } head
                    ? head.Kind == RoomEnemyProjectileKind.BombTorizoStatueBreaking
                        ? new FirstPlaceHolding.StatuePiece(StatueFragments.Of(head).Acceleration) : new FirstPlaceHolding.OtherProjectile()
                    : new FirstPlaceHolding.Free());
            projectile.Velocity = projectile.Velocity.WithY(projectile.Velocity.Y + acceleration);
            // Unlike the other motions, a fragment is clamped at RunawaySpeed rather than deleted.
            if (IsRunaway(projectile.Velocity.Y)) projectile.Velocity = projectile.Velocity.WithY(TorizoMotionDefinitions.RunawaySpeed);
        }

        /// <summary>
        /// Bundles the per-call values so that the static cue tables can reach this instance's
        /// services.
        /// </summary>
        private readonly record struct ApplyTorizoProjectileCueContext(EnemyAudioQueue Audio, EnemyProjectileEngine Projectiles,
            EnemyProjectile Projectile, SamusState Samus, TorizoProjectileBehavior Owner);
    }
}
