using System.IO;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Samus.Movement.SamusMovement;

namespace SuperMetroid.Core.Samus.Movement;

public static partial class SamusMovementDefinitions
{
    /// <summary>
    /// This registers the outer class first and then its nested HorizontalMotion.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusMovementDefinitions))) return;
        __registry.Name(typeof(SamusMovementDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusMovementDefinitions", Array.Empty<Type>()));
        // HorizontalMotion guards itself with its own Begin, so it is registered once no matter
        // how many paths reach it.
        SuperMetroid.Core.Samus.Movement.SamusMovementDefinitions.HorizontalMotion.__StateRegister(__registry);
    }
}

/// <summary>
/// How a pose moves Samus one logic frame. Every pose of every major
/// state is named here and stepped through one of these routines, and
/// required post-process catalogue members ensure every member is the
/// same shared standing, running, jumping, turning or ball routine.
/// Ball poses are stripped through one definition-bound step over the
/// applicable movement, including their horizontal blend. Spring ball's
/// airborne carry is distinct: its native input/substate horizontal motion
/// stops at walls and slopes rather than subtracting X-radius travel.
/// </summary>
internal partial class SamusPoseMovement
{
    /// <summary>
    /// Samus at rest: accelerate, clear the midair flag on the bottom-probe
    /// frame, then follow the walkable surface without separating from it.
    /// </summary>
    internal static SamusPoseMovement Standing { get; } = new(
        "Standing", steps => steps.StepStanding());

    /// <summary>
    /// Samus walking or cocked toward her facing: accelerate and drift on
    /// the bottom probe, which clears, and the same support follow as
    /// standing. The pose's clip and rate are the walk cycle.
    /// </summary>
    internal static SamusPoseMovement Running { get; } = new(
        "Running", steps => steps.StepRunning());

    /// <summary>
    /// Samus traveling away from her facing: accelerate, drift the way she
    /// travels, run the grounded hit box against walls and the bottom probe
    /// against floors, and leave the support probe out of it. The pose's
    /// clip and rate are the step-back cycle, so variant 0F's substate is
    /// both movement and animation for these frames.
    /// </summary>
    internal static SamusPoseMovement Moonwalking { get; } = new(
        "Moonwalking", steps => steps.StepMoonwalking());

    /// <summary>
    /// Samus held against a wall she is walking into: the previous sign
    /// still accelerates or decays, no horizontal position delta is
    /// applied, the hit-box probes run, and the grounded support probe
    /// separates from the floor.
    /// </summary>
    internal static SamusPoseMovement RanIntoWall { get; } = new(
        "RanIntoWall", steps => steps.StepRanIntoWall());

    /// <summary>
    /// Samus turning on the ground. The turn frame's variant-andada's
    /// movement over the exact air hit box; after that first grounded frame
    /// the residual speed bleeds to zero here with the ordinary grounded
    /// probes, while a nonzero speed keeps draining horizontally.
    /// </summary>
    internal static SamusPoseMovement TurningOnGround { get; } = new(
        "TurningOnGround", steps => steps.StepTurningOnGround());

    /// <summary>
    /// Samus turning rising or cocked aimed: blend with normal jump movement,
    /// while the "cocked aimed" clause is an unreachable no-op after the
    /// earlier cocked-aimed normal-jump movement test.
    /// </summary>
    internal static SamusPoseMovement TurningRisingOrAimedCrouched { get; } = new(
        "TurningRisingOrAimedCrouched", steps => steps.StepTurningWhileJumping());

    /// <summary>
    /// Samus jump air-turning / turning-falling: accelerate, step the previous
    /// sign, and run only the airborne wall-contact handler. There is no
    /// support-probe float or slope landing until the curve ends.
    /// </summary>
    internal static SamusPoseMovement TurningInAir { get; } = new(
        "TurningInAir", steps => steps.StepTurningInAir());

    /// <summary>
    /// Grounded morph ball: native $90FB62 applies the accelerate/drift block
    /// after the grounded move, so this 24-bit leg uses target-round one's
    /// zero-distance horizontal contact terrain with no $9E2F landing probe.
    /// </summary>
    internal static SamusPoseMovement MorphBallGrounded { get; } = new(
        "MorphBallGrounded",
        steps => steps.StepBallGrounded(SamusMovement.MorphBallGround));

    /// <summary>
    /// Grounded spring ball is the $9E4409 contact leg, but native
    /// concat44 builds its probe speed from the exact
    /// <c>$0B42 + $0B2E</c> air pair. The shared coordinate therefore stops
    /// at the former whole-pixel ceiling.
    /// </summary>
    internal static SamusPoseMovement SpringBallGrounded { get; } = new(
        "SpringBallGrounded",
        steps => steps.StepBallGrounded(SamusMovement.SpringBallGround));

    /// <summary>
    /// Airborne morph ball: native $90FC2E's $9E28 queue/apply pair, not
    /// grounded-ball input inertia.
    /// </summary>
    internal static SamusPoseMovement MorphBallFalling { get; } = new(
        "MorphBallFalling",
        steps => steps.StepBallFalling(SamusMovement.MorphBallFalling));

    /// <summary>
    /// Airborne spring ball uses the $9E2F adjacent-block collision queues
    /// ($9AE2/$9B10), not the $9E4409 contact under query `9D22 >= 3`.
    /// </summary>
    internal static SamusPoseMovement SpringBallFalling { get; } = new(
        "SpringBallFalling",
        steps => steps.StepBallFalling(SamusMovement.SpringBallFalling));

    /// <summary>
    /// Spring ball in mid-air is substate 7, not $90's failed variant-5
    /// fall: $93FC26 reconciles the altitude top edge before running $92E7
    /// everywhere and the $9B14 upward-motion probe only while rising, with
    /// no downward minimum-probe decision.
    /// </summary>
    internal static SamusPoseMovement SpringBallInAir { get; } = new(
        "SpringBallInAir", steps => steps.StepSpringBallInAir());

    /// <summary>
    /// Samus rising with full normal-jump movement: accelerate, the
    /// rise-side "cocked aimed" rejection, and drift the way she faces.
    /// </summary>
    internal static SamusPoseMovement NormalJump { get; } = new(
        "NormalJump", steps => steps.StepNormalJump());

    /// <summary>
    /// Samus spin jumping: $9E23's spin-limit and $986A's spin-only drift,
    /// around the ordinary normal-jump movement.
    /// </summary>
    internal static SamusPoseMovement SpinJump { get; } = new(
        "SpinJump", steps => steps.StepSpinJump());

    /// <summary>
    /// Samus in a walljump at any height: accelerate, drift toward the
    /// normal jump drift ceiling away from the wall, run the plain grounded pass under the
    /// ordinary jump ceiling, then skip the grounded/speed-early
    /// cutoff half but keep the same $9E899F head-edge cancel.
    /// </summary>
    internal static SamusPoseMovement WallJump { get; } = new(
        "WallJump", steps => steps.StepWallJump());

    /// <summary>
    /// Samus ducking to take a damage boost over a lava shelf: variant 07's $90 drift at
    /// $0961, then variant 09 for the ordinary environment funnel plus $97B8..$9841 and the
    /// $9BB22A/$9BB258 close-out. The caller still owns $0E80's direction and damage tuple.
    /// </summary>
    internal static SamusPoseMovement DamageBoost { get; } = new(
        "DamageBoost", steps => steps.StepDamageBoost());

    /// <summary>
    /// Samus falling with the normal-jump drift subroutine: accelerate to
    /// the normal jump drift ceiling, then drift the way she faces.
    /// </summary>
    internal static SamusPoseMovement Falling { get; } = new(
        "Falling", steps => steps.StepFalling());

    /// <summary>
    /// Samus crouching in place: accelerate toward her facing with the
    /// AimedCrouched ceiling, then hold her still. Her pose is the one
    /// to choose.
    /// </summary>
    internal static SamusPoseMovement Crouching { get; } = new(
        "Crouching", steps => steps.StepCrouching());

    /// <summary>
    /// Knockback ending. Before the boot clears the pending bits, the five supplied animation
    /// frames prove the source pose is the variant-$1E route rather than Running or an
    /// unknown nonzero caller tuple.
    /// </summary>
    internal static SamusPoseMovement KnockbackEnding { get; } = new(
        "KnockbackEnding", steps => steps.StepKnockbackEnding());

    /// <summary>
    /// A transition still running at the end of the frame: variant byte 08, whose
    /// movement is the standing rest.
    /// </summary>
    internal static SamusPoseMovement PostureTransition { get; } = new(
        "PostureTransition", steps => steps.StepPostureTransition());

    /// <summary>
    /// The glitch ball. Its movement is $983F's no-op and its $E5FF the
    /// upper bytes of the MoveDown return address: the perch is installed
    /// elsewhere and read next frame, never computed.
    /// </summary>
    internal static SamusPoseMovement GlitchBallHold { get; } = new(
        "GlitchBallHold", steps => steps.HoldWhereInstalled());

    /// <summary>
    /// The pose Draygon leaves Samus in: variant-07 entry, cocked-aimed drift binding, tick-only
    /// movement, $9B44 four-pixel ceiling and Draygon/variant-09 delegation. The deferred carry
    /// supplies the routine-local 06/07/08/0C tuple; the non-Draygon caller is not authored here.
    /// </summary>
    internal static SamusPoseMovement DraygonHeld { get; } = new(
        "DraygonHeld", steps => steps.StepDraygonHeld());

    /// <summary>
    /// The pose a knockback's glitch ball holds for its whole arc:
    /// nothing the simulation reaches at the frame the pass runs,
    /// because the ball's movement is installed before it and
    /// reads the apply block at the next frame's frozen-timer
    /// window instead ($A0B667).
    /// </summary>
    internal static SamusPoseMovement GlitchBallKnockbackHold { get; } = new(
        "GlitchBallKnockbackHold", steps => steps.HoldStill());

    /// <summary>
    /// The pose whose movement another object owns, for the same
    /// reason as the glitch ball's: its placement is installed at
    /// the holder and applied next frame, never computed here, and
    /// the routine a pose with nothing to compute is given is the
    /// one that says so.
    /// </summary>
    internal static SamusPoseMovement OwnedByItsMover { get; } = new(
        "OwnedByItsMover", _ => throw new InvalidDataException(
            "A pose whose movement its own mover owns reached the pose's normal movement."));
}
