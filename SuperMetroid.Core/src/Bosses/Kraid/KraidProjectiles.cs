/*
 * Runs Kraid's moving parts: the lint platforms that slide out of the body and fly left, the two
 * nails that bounce around the arena, and the rocks handled as enemy projectiles. Each per-update
 * entry point looks up a handler in a lazily built phase table keyed on the part's stored phase.
 * Every handler moves the part, counts down its wait and writes the next phase, so the sequence
 * comes from those phase writes rather than from call order. The initializers must run first to
 * set pose, shading, phase and timers. The nested rock behavior routes motions and cues to the
 * static rock movement methods.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidProjectiles(
    EnemyRoomBinding room,
    EnemyTerrain terrain,
    EnemyCollision collision,
    EnemyDeathsAndDrops deathsAndDrops,
    KraidEncounterAccess access) : IStateGraphNode
{
    /// <summary>
    /// Services from the constructor: the room binding supplies the defeated-boss check, random
    /// numbers and the session overread table; terrain moves nails; collision and deaths handle
    /// touches.
    /// </summary>
    private readonly EnemyRoomBinding _room = room;
    private readonly EnemyTerrain _terrain = terrain;
    private readonly EnemyCollision _collision = collision;
    private readonly EnemyDeathsAndDrops _deathsAndDrops = deathsAndDrops;
    private readonly KraidEncounterAccess _access = access;

    /// <summary>
    /// Rocks has no shot segment, so its ShotAnimation falls back to the base animation; SpitRock
    /// animates with the SpitRockShot segment.
    /// </summary>
    internal KraidProjectiles.RockBehavior Rocks { get; } = new(null);
    internal KraidProjectiles.RockBehavior SpitRock { get; } = new(KraidRockSegment.SpitRockShot);

    /// <summary>
    /// When the area boss is already defeated, the lint is marked dead and the state is returned
    /// untouched. Otherwise the lint copies the body's shading, shows its first pose, stays
    /// Inactive and takes its emergence entry keyed by the expected part.
    /// </summary>
    internal KraidEnemyState InitializeKraidLint(RoomEnemyPlace lint, KraidLintPart expected, KraidEnemyState state)
    {
        Ensure.NotNull(state);
        if (_room.Services.Bosses.IsDefeated(DefeatedBosses.AreaBoss))
        {
            KraidEncounterAccess.MarkKraidPartDead(lint);
            return state;
        }
        KraidLintState opening = state.Lint(expected);
        lint.Shading = state.Parts.Body.Shading;
        opening.ShowPose(KraidPartSegment.LintInitial);
        opening.Phase = KraidLintPhase.Inactive;
        opening.Emergence = KraidArenaDefinitions.LintEmergences[expected];
        return state;
    }

    /// <summary>
    /// A nail starts hidden, at zero velocity, on the body side, and waits NailLaunchDelayUpdates
    /// updates in WaitBeforeLaunch before RunKraidNailMain moves it to Initialize.
    /// </summary>
    internal static KraidEnemyState InitializeKraidNail(RoomEnemyPlace nail, KraidNailPart expected, KraidEnemyState state)
    {
        Ensure.NotNull(state);
        KraidNailState opening = state.Nail(expected);
        nail.Shading = state.Parts.Body.Shading;
        opening.NailVelocity = FixedVector<RoomPixels>.Zero;
        opening.LaunchSide = KraidNailLaunchSide.BodySide;
        nail.Presence = nail.Presence.With(EnemyPresence.Hidden);
        opening.ShowFirstPose(KraidPartSegment.NailLoop);
        opening.Phase = KraidNailPhase.WaitBeforeLaunch;
        opening.PhaseWait.LastFor(KraidArenaDefinitions.NailLaunchDelayUpdates);
        return state;
    }

    private void ResolveKraidLintContact(RoomEnemyOccupant lintOccupant, SamusState samus,
        PseudoScrewCharge pseudoScrew)
    {
        RoomEnemyPlace lint = lintOccupant.Place;
        // No push or damage while the lint already ignores Samus or her invincibility timer is
        // still running.
        if (lint.Contact.HasAny(EnemyContact.IgnoresSamus) || !samus.InvincibilityTimer.IsZero)
        {
            return;
        }
        // Samus must straddle the column at segmentLeft, with her bottom no more than 2 above and
        // her top less than 4 below the lint's Y. For example, a lint at X 100 gives segmentLeft
        // 74, and Samus at X 80 with radius 7 spans 73..87, which overlaps.
        int segmentLeft = lint.Position.X.Whole + -26;
        if (samus.Position.X.Whole + samus.Kinematics.Radius.X < segmentLeft
            || samus.Position.X.Whole - samus.Kinematics.Radius.X >= segmentLeft
            || samus.Position.Y.Whole + samus.Kinematics.Radius.Y - lint.Position.Y.Whole
                < -2
            || samus.Position.Y.Whole - samus.Kinematics.Radius.Y - lint.Position.Y.Whole
                >= 4)
        {
            return;
        }
        // With radius 7 and no existing extra displacement, leftShove is -(7+16+1) = -24, so Samus
        // is pushed 24 pixels left. The Min caps the result at 16 when the existing displacement
        // is large and positive.
        int leftShove = -(samus.Kinematics.Radius.X + 16 + 1)
            + samus.Kinematics.ExtraDisplacement.X.WholePixels;
        samus.Kinematics.ExtraDisplacement = samus.Kinematics.ExtraDisplacement.WithWholeX(
            System.Math.Min(
                leftShove,
                16));
        _collision.ResolveOrdinaryTouch(lintOccupant, samus, pseudoScrew, TouchDeathAnimation.Play);
        // Setting IgnoresSamus makes the push and touch happen once; ProduceKraidLint clears the
        // flag when the lint emerges again.
        lint.Contact = lint.Contact.With(EnemyContact.IgnoresSamus);
    }

    /// <summary>
    /// Built on first access and cached in the property's backing field, so every later update
    /// reuses the same table.
    /// </summary>
    private IdentityTable<KraidNailPhase, Action<RoomEnemyPlace, KraidNailState, RoomLevelData>>
        RunKraidNailMainForKraidNailPhase => field ??= new(
        new Dictionary<KraidNailPhase, Action<RoomEnemyPlace, KraidNailState, RoomLevelData>>
        {
            [KraidNailPhase.WaitBeforeLaunch] = (_, part, _)
                => { if (part.PhaseWait.StepRunsOut())
                     { part.Phase = KraidNailPhase.Initialize; } },
            [KraidNailPhase.Initialize] = (nail, part, _)
                => InitializeKraidNailFlight(nail, part),
            [KraidNailPhase.WaitForLint] = (nail, part, _) =>
            {
                // A parked nail waits until the top lint reaches X 256 or more, then becomes
                // visible and touchable and starts flying.
                if (part.Kraid.Parts.TopLint.Position.X.Whole >= 256)
                {
                    part.Phase = KraidNailPhase.Fire;
                    nail.Contact = nail.Contact.Without(EnemyContact.IgnoresSamus);
                    nail.Presence = nail.Presence.Without(EnemyPresence.Hidden);
                }
            },
            [KraidNailPhase.Fire] = (nail, part, level)
                => TickKraidNailFlight(nail, part, level)
        });

    internal void RunKraidNailMain(RoomEnemyPlace nail, KraidNailState part, RoomLevelData level)
    {
        // When the body's health is zero, the nail is hidden and deleted, and no phase handler
        // runs.
        if (part.Kraid.Parts.Body.Health == 0)
        {
            nail.Presence = nail.Presence.With(EnemyPresence.Hidden | EnemyPresence.Deleted);
            return;
        }
        RunKraidNailMainForKraidNailPhase[part.Phase](nail, part, level);
    }

    internal void InitializeKraidNailFlight(RoomEnemyPlace nail, KraidNailState part)
    {
        // The launch velocity comes from the sibling nail's Y velocity, or from zero when the
        // sibling slot does not hold a nail entity. One random value is read on every launch.
        KraidNailState siblingNail = part.SiblingPlace.FoundEntity is KraidNailEntity entity ? entity.Part : null;
        int random = _room.Random.Read();
        part.NailVelocity = KraidNailLaunch.FromSiblingVelocity((siblingNail?.NailVelocity
            ?? FixedVector<RoomPixels>.Zero).Y);
        nail.Contact = nail.Contact.Without(EnemyContact.IgnoresSamus);
        nail.Presence = nail.Presence.Without(EnemyPresence.Hidden);
        nail.AnimationClock.StepOnNextUpdate();
        part.SetAnimation(KraidPartSegment.NailLoop);
        part.Phase = KraidNailPhase.Fire;
        // A nail is parked only when the random value is taken by NailWaitsForLint and its sibling
        // is not already parked on the fixed left side.
        if (!KraidRandomDefinitions.NailWaitsForLint.IsTakenBy(random) || siblingNail?.LaunchSide == KraidNailLaunchSide.FixedLeft)
        {
            part.LaunchSide = KraidNailLaunchSide.BodySide;
            RoomEnemyPlace body = part.Kraid.Parts.Body;
            // X is the block start of the body's left edge minus the nail's radius; Y is a fixed
            // offset below the arm.
            nail.Position = nail.Position.WithWhole(new(
                RoomGridConversions.BlockStart(body.Position.X.Whole - body.Radius.X - nail.Radius.X),
                part.Kraid.Parts.Arm.Position.Y.Whole + KraidArenaDefinitions.NailLaunchBelowArm));
        }
        else
        {
            // Parking overrides the velocity, visibility and contact set above and switches to
            // WaitForLint, hidden and untouchable.
            part.LaunchSide = KraidNailLaunchSide.FixedLeft;
            nail.Position = nail.Position.WithWhole(KraidArenaDefinitions.AlternateNailStart);
            part.NailVelocity = KraidNailLaunchDefinitions.Parked;
            part.Phase = KraidNailPhase.WaitForLint;
            nail.Contact = nail.Contact.With(EnemyContact.IgnoresSamus);
            nail.Presence = nail.Presence.With(EnemyPresence.Hidden);
        }
    }

    internal void TickKraidNailFlight(RoomEnemyPlace nail, KraidNailState part, RoomLevelData level)
    {
        // Horizontal movement runs first; a terrain hit negates X velocity, and the body contour
        // is checked only when terrain did not already reflect it. Vertical movement then runs on
        // every update and negates Y when it hits.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, nail, part.NailVelocity.X))
        {
            part.NailVelocity = part.NailVelocity.WithX(
                ReflectKraidNailHorizontalVelocity(part.NailVelocity.X));
        }
        else if (KraidBodyContourReflectsNail(nail, part))
        {
            part.NailVelocity = part.NailVelocity.WithX(
                ReflectKraidNailHorizontalVelocity(part.NailVelocity.X));
        }
        if (_terrain.MoveEnemyVertically(level, nail, part.NailVelocity.Y))
        {
            part.NailVelocity = part.NailVelocity.WithY(
                SignedSixteenSixteen.Zero - part.NailVelocity.Y);
        }
    }

    internal bool KraidBodyContourReflectsNail(RoomEnemyPlace nail, KraidNailState part)
    {
        RoomEnemyPlace body = part.Kraid.Parts.Body;
        // The ledge offset depends on the nail's height relative to the body; when the contour
        // table has no entry for that height, the session's overread value is used.
        int ledgeOffset = KraidNailContour.LedgeLeftOffset(
            nail.Position.Y.Whole - body.Position.Y.Whole)
            ?? _room.Session.BossOverreads.KraidNailPastLedges.LeftOffset;
        int leftContour = body.Position.X.Whole + ledgeOffset;
        // With body X 200 and offset -40 the contour is 160; a nail at X 150 with radius 12 has
        // its right edge at 162, so it reflects if it is moving right or standing still.
        return nail.Position.X.Whole + nail.Radius.X >= leftContour
            && part.NailVelocity.X.WholePixels >= 0;
    }

    private static SignedSixteenSixteen ReflectKraidNailHorizontalVelocity(
        SignedSixteenSixteen velocity) => -velocity;

    private IdentityTable<KraidLintPhase, Action<RoomEnemyPlace, KraidLintState, SamusState>>
        RunKraidLintMainForKraidLintPhase => field ??= new(
        new Dictionary<KraidLintPhase, Action<RoomEnemyPlace, KraidLintState, SamusState>>
        {
            [KraidLintPhase.Inactive] = (_, _, _) => { },
            [KraidLintPhase.AlignToKraidBeforeProducing] = (lint, part, _)
                => AlignKraidLint(lint, part),
            [KraidLintPhase.Produce] = (lint, part, _)
                => ProduceKraidLint(lint, part),
            [KraidLintPhase.Charge] = (lint, part, _)
                => ChargeKraidLint(lint, part),
            [KraidLintPhase.Fire] = (lint, part, samus)
                => FireKraidLint(lint, part, samus)
        });

    internal void RunKraidLintMain(RoomEnemyOccupant lintOccupant, KraidLintState part, SamusState samus,
        PseudoScrewCharge pseudoScrew)
    {
        RoomEnemyPlace lint = lintOccupant.Place;
        // Contact is resolved before the phase handler, so it tests the lint at the position left
        // by the previous update.
        ResolveKraidLintContact(lintOccupant, samus, pseudoScrew);
        RunKraidLintMainForKraidLintPhase[part.Phase](lint, part, samus);
    }

    internal static void AlignKraidLint(RoomEnemyPlace lint, KraidLintState part)
    {
        // The lint's right edge is pinned to the body's X while PhaseWait counts down to Produce.
        lint.Position = lint.Position.WithWholeX(
            part.Kraid.Parts.Body.Position.X.Whole - lint.Radius.X);
        if (part.PhaseWait.StepRunsOut())
        {
            part.Phase = KraidLintPhase.Produce;
        }
    }

    private static int EmergedLintX(KraidLintState part)
    {
        // With LintXOffset -10, body X 200 and travel 5 the lint sits at 185; each Produce update
        // adds one to the travel, moving the lint one pixel left.
        return part.LintXOffset + part.Kraid.Parts.Body.Position.X.Whole - part.LintTravel;
    }

    private static void ProduceKraidLint(RoomEnemyPlace lint, KraidLintState part)
    {
        // The lint is shown and made touchable on every Produce update. After LintEmergePixels
        // updates it switches to Charge for LintChargeUpdates updates.
        lint.Contact = lint.Contact.Without(EnemyContact.IgnoresSamus);
        lint.Presence = lint.Presence.Without(EnemyPresence.Hidden);
        lint.Position = lint.Position.WithWholeX(EmergedLintX(part));
        part.LintTravel++;
        if (part.LintTravel >= KraidArenaDefinitions.LintEmergePixels)
        {
            part.Phase = KraidLintPhase.Charge;
            part.PhaseWait.LastFor(KraidArenaDefinitions.LintChargeUpdates);
        }
    }

    private void ChargeKraidLint(RoomEnemyPlace lint, KraidLintState part)
    {
        // Shading switches between Kraid's part colours and the hurt-flash look, following the
        // cadence over the updates left. The X is recomputed from the body, so the lint follows
        // the body while charging.
        lint.Shading = KraidCadenceDefinitions.LintChargeShowsOwnColours.IsInSecondHalfAt(part.PhaseWait.UpdatesLeft)
            ? part.Kraid.Colours.Parts
            : EnemyShades.HurtFlashLook;
        lint.Position = lint.Position.WithWholeX(EmergedLintX(part));
        if (part.PhaseWait.StepRunsOut())
        {
            part.Phase = KraidLintPhase.Fire;
            _access.RequestKraidSound(KraidSoundDefinitions.LintFire);
        }
    }

    private static void FireKraidLint(RoomEnemyPlace lint, KraidLintState part, SamusState samus)
    {
        lint.Position = lint.Position.AdvanceX(KraidPlatformMovement.FiringDisplacement);
        // Below X 56 the lint stops touching Samus. Below 32 it hides and goes back to aligning,
        // with a 300-update wait and its travel reset.
        if (lint.Position.X.Whole < 56)
        {
            lint.Contact = lint.Contact.With(EnemyContact.IgnoresSamus);
        }
        if (lint.Position.X.Whole < 32)
        {
            lint.Presence = lint.Presence.With(EnemyPresence.Hidden);
            part.Phase = KraidLintPhase.AlignToKraidBeforeProducing;
            part.PhaseWait.LastFor(300);
            part.LintTravel = 0;
        }
        // Samus standing on the lint is carried by the same displacement, with the whole part of
        // her extra displacement clamped to at least -16.
        if (EnemyCollision.IsSamusStandingOn(lint, samus))
        {
            SignedSixteenSixteen carryX = samus.Kinematics.ExtraDisplacement.X
                + KraidPlatformMovement.FiringDisplacement;
            samus.Kinematics.ExtraDisplacement = samus.Kinematics.ExtraDisplacement.WithX(
                carryX.WithWholePixelsAtLeast(-16));
        }
    }

    internal static void FlyKraidRock(EnemyProjectile rock, RoomLevelData level)
    {
        // The || short-circuits, so the vertical move is skipped when the horizontal move hits;
        // either hit deletes the rock.
        if (EnemyProjectileEngine.MoveProjectileAxis(rock, level, Axis.Horizontal)
            || EnemyProjectileEngine.MoveProjectileAxis(rock, level, Axis.Vertical))
        {
            rock.Delete();
            return;
        }
        // X velocity rises by RockDrift on each update and wraps to the negative restart value
        // once it reaches RockDriftRestart, producing a sawtooth drift. Gravity is added to Y
        // afterwards.
        SignedEightEight drift = rock.Velocity.X + KraidRockLaunchDefinitions.RockDrift;
        if (drift >= KraidRockLaunchDefinitions.RockDriftRestart)
        {
            drift = -KraidRockLaunchDefinitions.RockDriftRestart;
        }
        rock.Velocity = rock.Velocity.WithX(drift);
        rock.Velocity = rock.Velocity.WithY(
            rock.Velocity.Y + KraidRockLaunchDefinitions.RockGravity);
    }

    /// <summary>
    /// Ceiling rocks move only vertically, are deleted on their first terrain hit, and speed up by
    /// CeilingRockGravity on each update.
    /// </summary>
    internal static void DropKraidCeilingRock(EnemyProjectile rock, RoomLevelData level)
    {
        if (EnemyProjectileEngine.MoveProjectileAxis(rock, level, Axis.Vertical))
        {
            rock.Delete();
            return;
        }
        rock.Velocity = rock.Velocity.WithY(
            rock.Velocity.Y + KraidRockLaunchDefinitions.CeilingRockGravity);
    }

    internal void ReactToKraidNailTouch(EnemyTouchContext context)
    {
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Play);
        // After the ordinary touch, a generic death starts only if the slot is still occupied,
        // using an explosion named by the nail's remaining health.
        if (!context.Place.IsFree)
        {
            _deathsAndDrops.StartGenericEnemyDeath(
                context.Occupant,
                EnemyDeathExplosionDefinitions.LeftoverNumbered.Named(context.Place.Health),
                context.Samus);
        }
    }

internal sealed partial class RockBehavior(KraidRockSegment? shot) : EnemyProjectileMotionBehavior<KraidRockMotion>,
    IEnemyProjectileCues<KraidRockCue>
{
    private readonly KraidRockSegment? shot = shot;

    /// <summary>
    /// Rocks with a shot segment get a KraidRockAnimation of that kind; the others use the base
    /// animation.
    /// </summary>
    internal override EnemyProjectileAnimation ShotAnimation()
    {
        return shot is { } kind
            ? new KraidRockAnimation(this, kind)
            : base.ShotAnimation();
    }

    /// <summary>
    /// A static table shared by both rock behaviors maps each motion to its movement method.
    /// </summary>
    private static IdentityTable<KraidRockMotion, Action<EnemyProjectileMotionContext>>
        MoveForKraidRockMotion => field ??= new(new Dictionary<KraidRockMotion, Action<EnemyProjectileMotionContext>>
    {
        [KraidRockMotion.Flying] = context => KraidProjectiles.FlyKraidRock(context.Projectile, context.Level),
        [KraidRockMotion.CeilingRockFalling] = context => KraidProjectiles.DropKraidCeilingRock(
            context.Projectile, context.Level)
    });

    internal override void Move(EnemyProjectileMotionContext context, KraidRockMotion motion)
    {
        MoveForKraidRockMotion[motion](context);
    }

    private static IdentityTable<KraidRockCue, Action<EnemyProjectile>> RunCueForKraidRockCue => field ??= new(
        new Dictionary<KraidRockCue, Action<EnemyProjectile>>
    {
        [KraidRockCue.StopFlyingFromNextPass] = projectile => projectile.HoldStill()
    });

    /// <summary>
    /// The only cue, StopFlyingFromNextPass, holds the projectile still.
    /// </summary>
    public void RunCue(EnemyProjectileCueContext context, KraidRockCue cue)
    {
        EnemyProjectile projectile = context.Projectile;
        RunCueForKraidRockCue[cue](projectile);
    }

    /// <summary>
    /// Spit rocks and rising rocks start in Flying motion; ceiling rocks start in
    /// CeilingRockFalling.
    /// </summary>
    private static readonly Dictionary<RoomEnemyProjectileKind, KraidRockMotion?> StartingMotions = new()
    {
        [RoomEnemyProjectileKind.KraidSpitRock] = KraidRockMotion.Flying,
        [RoomEnemyProjectileKind.KraidRisingRock] = KraidRockMotion.Flying,
        [RoomEnemyProjectileKind.KraidCeilingRock] = KraidRockMotion.CeilingRockFalling
    };
}
}
