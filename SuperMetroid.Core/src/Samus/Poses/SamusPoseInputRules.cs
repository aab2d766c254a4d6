/*
 * Turns the buttons Samus holds, and the ones newly pressed this frame, into the pose she moves
 * into next. Each Match method is one pose's table. It tests masks in a fixed order with
 * SamusPoseInputs.Has and returns the SamusPoseInputs.Accept result for the first that passes,
 * pairing a target SamusPoseId with a SamusPoseTransitionSetup, or Exhausted when none pass. Some
 * tables share chords: private helpers return a nullable match, and a null lets the caller go on
 * with its own checks through ??. Nothing is stored between calls, so every result depends only on
 * the arguments and no call order is required.
 */
namespace SuperMetroid.Core.Samus.Poses;

using SuperMetroid.Core.Input;

/// <summary>
/// The chord tables that decide which pose Samus moves into from the buttons she holds and the
/// buttons newly pressed this frame.  Every table tries its chords in a fixed order and the first
/// one that passes settles the pose; <see cref="SamusPoseInputMatch.Exhausted"/> means none did.
/// The order inside every table is not incidental: an earlier chord shadows every later chord
/// it overlaps.
/// </summary>
internal static partial class SamusPoseInputRules
{
    /// <summary>Offers <paramref name="held"/> and <paramref name="newlyPressed"/> to the pose's ordering.</summary>
    internal static SamusPoseInputMatch Match(
        SamusPoseInputList inputList, GameplayAction held, GameplayAction newlyPressed) =>
        Ensure.NotNull(inputList, nameof(inputList)).Match(held, newlyPressed);

    /// <summary>Nothing is settled while the player holds nothing the pose is waiting for.</summary>
    internal static SamusPoseInputMatch MatchNoInputTransitions() => SamusPoseInputMatch.NoTransitions;

    /// <summary>
    /// The forward-facing pose: Right turns her to the right, Left turns her to the left, and
    /// anything else settles nothing.
    /// </summary>
    internal static SamusPoseInputMatch MatchForwardFacing(GameplayAction held)
    {
        // Right is tested before Left, so with both directions held she turns to the right; the
        // order of these two checks is the only tie-break in this table.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(SamusPoseId.TurningLeftToRightPose, SamusPoseTransitionSetup.TurnOnGround);
        }

        // Reached only when Right is not held, so Left on its own turns her to the left with the
        // same ground-turn setup.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftPose,
                SamusPoseTransitionSetup.TurnOnGround);
        }

        // With neither direction held, including when nothing is held at all, this pose settles
        // nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The standing and landing poses facing right.  Newly pressed Jump and Down come first, then
    /// the moonwalk, turn and aim chords, and a held Right starts the run last.
    /// </summary>
    internal static SamusPoseInputMatch MatchStandingAndLandingRight(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // The four Jump-press chords pair a fresh Jump with whatever aim is already held. For
        // example, with Up held and Jump newly pressed, this first chord returns the aimed-up jump
        // transition; with no aim held, the plain Jump check below gives the neutral jump instead.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump) && SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpTransitionAimUpRightPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // AimUp with a fresh Jump gives the diagonal-up jump. If Up is also held, the chord above
        // has already won, so Up outranks AimUp here.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump) &&
            SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpTransitionAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // AimDown with a fresh Jump gives the diagonal-down jump, reached only when neither Up nor
        // AimUp is held.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump) &&
            SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpTransitionAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // This catches every remaining Jump press, so every chord below runs only on frames where
        // Jump was not newly pressed.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NeutralJumpTransitionRightPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // A Down press with both aim buttons held crouches aimed straight up, the same way both
        // aim buttons stand her aimed up further down. It must come before the single AimUp and
        // AimDown chords, or holding both would be settled as one diagonal.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down) &&
            SamusPoseInputs.Has(held, GameplayAction.AimUp | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingTransitionAimUpRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // A Down press with AimUp alone crouches aimed diagonally up.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down) &&
            SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingTransitionAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // A Down press with AimDown alone crouches aimed diagonally down.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down) &&
            SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingTransitionAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Any other Down press crouches without an aim. Like the Jump checks, it marks the point
        // after which no branch looks at newly pressed buttons.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingTransitionRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Holding Left, the backward direction, with Shoot makes her moonwalk while still facing
        // right instead of turning. The AimDown moonwalk is tried before the AimUp one, so with
        // both aim buttons plus Left and Shoot she moonwalks aimed down.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Shoot | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkAimDownRightPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Left, Shoot and AimUp give the aimed-up moonwalk, reached only when AimDown is not held
        // as well.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Shoot | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkAimUpRightPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Left with both aim buttons but without Shoot turns her. It sits above the both-aim stand
        // just below, which would otherwise settle this input as a standing aim and keep her
        // facing right.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.AimUp | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftPose,
                SamusPoseTransitionSetup.TurnOnGround);
        }

        // Both aim buttons together stand her aimed straight up whether or not Right is held, so
        // this also shadows the Right plus aim run chords that follow.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Right with AimUp runs aimed diagonally up. The run chords come before any lone aim
        // check, so Right decides that she runs rather than stands.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Right with AimDown runs aimed diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Up with Right on the pad gives the same diagonal-up run as Right with AimUp, so either
        // way of asking for the diagonal ends in one pose.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Down with Right gives the diagonal-down run. A Down press was already settled as a
        // crouch above, so this is reached only while Down stays held from an earlier frame.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Left with Shoot and no aim button gives the plain moonwalk. It follows the aimed
        // moonwalk chords, each of which also contains Left and Shoot.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkFacingRightPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // A bare Left, with Shoot not held, turns her on the ground.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftPose,
                SamusPoseTransitionSetup.TurnOnGround);
        }

        // Up alone stands her aimed up; Up with Right was already taken by the diagonal run above.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // AimUp alone stands her aimed diagonally up, reached only without Right, Left or Up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // AimDown alone stands her aimed diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // A held Right starts the run only after every press, moonwalk, turn and aim chord has
        // failed, so adding any of them to Right changes the result.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MovingRightNormalPose,
                SamusPoseTransitionSetup.StartRunning);
        }

        // Exhausted here means no direction, aim or press this table knows about was present.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The running pose facing right.  Newly pressed buttons and the aimed run keep priority over
    /// the Right tie-breaks so ordinary diagonal input still becomes an aimed run immediately.
    /// </summary>
    internal static SamusPoseInputMatch MatchRunningRight(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // RunningOpening settles the presses and the aimed runs first; only on null do the Right
        // tie-breaks run. For example, with Right and Shoot held and nothing newly pressed, the
        // opening finds no aim or press and returns null, so she goes to the gun-extended run.
        // With Right alone she stays in the normal run under ChangeGroundedAim. Without Right the
        // closing table decides.
        return RunningOpening(held, newlyPressed) ?? (SamusPoseInputs.Has(
            held,
            GameplayAction.Right | GameplayAction.Shoot)
                ? SamusPoseInputs.Accept(
                    SamusPoseId.MovingRightGunExtendedPose,
                    SamusPoseTransitionSetup.ChangeGroundedAim)
                : SamusPoseInputs.Has(held, GameplayAction.Right)
                    ? SamusPoseInputs.Accept(
                        SamusPoseId.MovingRightNormalPose,
                        SamusPoseTransitionSetup.ChangeGroundedAim)
                    : RunningClosing(held));
    }

    /// <summary>
    /// The running pose facing right with her gun extended: a held Right keeps the pose.
    /// </summary>
    internal static SamusPoseInputMatch MatchMovingRightGunExtended(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // While Right is held the gun-extended run is kept with KeepPose even if Shoot has been
        // released, so letting go of Shoot alone does not leave this pose. Once Right is released
        // the same closing table as the normal run decides.
        return RunningOpening(held, newlyPressed) ?? (!SamusPoseInputs.Has(held, GameplayAction.Right)
            ? RunningClosing(held)
            : SamusPoseInputs.Accept(
                SamusPoseId.MovingRightGunExtendedPose,
                SamusPoseTransitionSetup.KeepPose));
    }

    /// <summary>
    /// The chords every run tries first: a press of crouch or jump, then the aimed run one way or
    /// the other.  Null when none of them passes.
    /// </summary>
    private static SamusPoseInputMatch? RunningOpening(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // The Down press is tried before the aimed runs. With Right held and Down newly pressed
        // she crouches, even though the Down and Right chord below would also pass on that frame.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingTransitionRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // A Jump press from a run gives the spin jump, where the same press from standing gives
        // the neutral jump transition.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.SpinJumpRightPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // Right with AimUp runs aimed diagonally up, ahead of the pad-diagonal chord that gives
        // the same pose.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Right with AimDown runs aimed diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Up with Right on the pad matches the Right with AimUp result.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Down with Right is reached only when Down is held from earlier, because a fresh Down
        // press was already settled as a crouch.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Null, not Exhausted, tells the calling run table to go on with its own Right checks
        // instead of stopping here.
        return null;
    }

    /// <summary>
    /// The chords a run tries once Right is no longer held: turning the other way or standing with
    /// her aim.
    /// </summary>
    private static SamusPoseInputMatch RunningClosing(GameplayAction held)
    {
        // Both callers reach this table only when Right is not held, so a held Left turns her and
        // nothing here needs to test for Right.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftPose,
                SamusPoseTransitionSetup.TurnOnGround);
        }

        // Up without Right stands her aimed up, ending the run.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // AimUp alone stands her aimed diagonally up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // AimDown alone stands her aimed diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // With no direction, aim or press, the run settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The jump transition pose facing right.  The Jump chords settle the aerial pose she goes
    /// into; a lone Shoot extends her gun.
    /// </summary>
    internal static SamusPoseInputMatch MatchJumpTransitionRight(GameplayAction held)
    {
        // Every chord in this table reads held buttons only, so a Jump kept down from the press
        // that began the transition counts. Left with Jump turns her in the air and outranks every
        // aim, so Left, Up and Jump together turn rather than aim.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftJumpPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // Up with Jump aims straight up in the normal jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down with Jump aims straight down. This pose uses ChangeCompactAerialPose where the
        // other aims here use ChangeAerialAim.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // AimUp with Jump aims diagonally up, reached only when Up and Down are not held.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // AimDown with Jump aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Right with Jump jumps forward; every aim chord above outranks it, so adding any aim to
        // Right and Jump changes the pose.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpForwardRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Shoot with Jump and no direction or aim extends her gun.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpGunExtendedRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // The jump press itself is settled by the chord above, so a lone Shoot offers its gun here.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpGunExtendedRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Once Jump is released, only a lone Shoot is settled here; a held Right or Up without
        // Jump gives Exhausted.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>The jump transition pose while Samus faces left.</summary>
    internal static SamusPoseInputMatch MatchJumpTransitionLeft(GameplayAction held)
    {
        // Right with Jump turns her to the right in the air, ahead of every aim, just as Left with
        // Jump does in the right-facing table.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningLeftToRightJumpPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // Up with Jump aims straight up, facing left.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimUpLeftPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down with Jump aims straight down under ChangeCompactAerialPose.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDownLeftPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // AimUp with Jump aims diagonally up.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpLeftPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // AimDown with Jump aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownLeftPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Left, her facing direction, with Jump jumps forward.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpForwardLeftPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Shoot with Jump extends her gun.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpGunExtendedLeftPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // A held Right without Jump still turns her in the air, and it is tried ahead of the lone
        // Shoot, so Right with Shoot turns rather than extending the gun.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningLeftToRightJumpPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // A lone Shoot extends her gun facing left.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpGunExtendedLeftPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // With Jump released and no Right or Shoot, this pose settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The normal jump pose facing right: the aimed chords first, then a lone Jump keeps the
    /// neutral jump and a lone Shoot extends her gun.
    /// </summary>
    internal static SamusPoseInputMatch MatchNormalJumpRight(GameplayAction held)
    {
        // The shared aimed table runs first with ChangeAerialAim as the Shoot-and-Jump setup. For
        // example, Shoot and Jump held reach that table's Shoot and Jump chord and give the
        // gun-extended jump, so the Jump check here runs only for Jump held without any
        // chord-forming button. A lone Shoot extends the gun and anything else is Exhausted.
        return AimedJumpChords(held, SamusPoseTransitionSetup.ChangeAerialAim)
            ?? (SamusPoseInputs.Has(held, GameplayAction.Jump)
                ? SamusPoseInputs.Accept(
                    SamusPoseId.NeutralJumpRightPose,
                    SamusPoseTransitionSetup.ChangeAerialAim)
                : SamusPoseInputs.Has(held, GameplayAction.Shoot)
                    ? SamusPoseInputs.Accept(
                        SamusPoseId.NormalJumpGunExtendedRightPose,
                        SamusPoseTransitionSetup.ChangeAerialAim)
                    : SamusPoseInputMatch.Exhausted);
    }

    /// <summary>
    /// The normal jump pose facing right with her gun extended: the aimed chords first, then a
    /// lone Shoot keeps the pose.
    /// </summary>
    internal static SamusPoseInputMatch MatchNormalJumpGunExtendedRight(GameplayAction held)
    {
        // Passing KeepPose means Shoot with Jump keeps the gun-extended pose without a setup
        // change. Jump alone passes none of the shared chords and, with Shoot not held, ends in
        // Exhausted, unlike the plain normal jump where Jump alone keeps the neutral jump.
        return AimedJumpChords(held, SamusPoseTransitionSetup.KeepPose)
            ?? (SamusPoseInputs.Has(held, GameplayAction.Shoot)
                ? SamusPoseInputs.Accept(
                    SamusPoseId.NormalJumpGunExtendedRightPose,
                    SamusPoseTransitionSetup.KeepPose)
                : SamusPoseInputMatch.Exhausted);
    }

    /// <summary>
    /// The aimed chord table shared by the normal jump pose with and without her gun extended;
    /// <paramref name="gunExtended"/> is the setup used when Shoot and Jump are held together.
    /// Null when none of the chords passes.
    /// </summary>
    private static SamusPoseInputMatch? AimedJumpChords(
        GameplayAction held, SamusPoseTransitionSetup gunExtended)
    {
        // The three-button diagonals are tried first. For example, Up, Right and Jump held give
        // the diagonal-up jump here; if the Up and Jump chord further down were tried first, the
        // same input would aim straight up.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down, Right and Jump give the diagonal-down jump, ahead of Down and Jump, which would
        // aim straight down.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Right, Jump and AimUp give the diagonal-up jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Right, Jump and AimDown give the diagonal-down jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Up with Right gives the diagonal-up jump without Jump held, so releasing Jump mid-air
        // keeps the same diagonal.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down with Right gives the diagonal-down jump without Jump held.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Left with Jump turns her in the air. It is ahead of the Up and Down chords, so Left with
        // Up and Jump turns rather than aiming straight up.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftJumpPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // Up with Jump, and no Right or Left, aims straight up.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down with Jump aims straight down and uses ChangeCompactAerialPose, unlike the aims
        // around it.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // AimUp with Jump and no direction aims diagonally up.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // AimDown with Jump and no direction aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Right with Jump jumps forward once every aimed chord containing Right has failed.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpForwardRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // The only chord whose setup comes from the caller: ChangeAerialAim from the plain jump,
        // KeepPose from the gun-extended jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpGunExtendedRightPose,
                gunExtended);
        }

        // The lone checks repeat the Jump chords without Jump, so the same directions keep working
        // after Jump is released. A bare Left turns her.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftJumpPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // Up alone aims straight up.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down alone aims straight down with the compact setup.
        if (SamusPoseInputs.Has(held, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // AimUp alone aims diagonally up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // AimDown alone aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Right alone jumps forward.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpForwardRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Null lets the two callers decide what Jump alone and Shoot alone mean for them.
        return null;
    }

    /// <summary>
    /// The damage boost pose, knocked <paramref name="toward"/> a direction.  Jump with the
    /// direction of the knock jumps forward, Jump against it keeps the boost, and a lone Jump
    /// jumps in place; the result is mirrored when she is knocked to the left.
    /// </summary>
    internal static SamusPoseInputMatch MatchDamageBoost(
        GameplayAction toward, GameplayAction held)
    {
        // The local function compares the jump direction with the knock direction it captures.
        // With toward set to Right, Right with Jump gives the forward jump under
        // JumpFromDamageBoost, while Left with Jump keeps DamageBoostRightPose with KeepPose. Both
        // results name right-facing poses, and any flip happens at the end.
        SamusPoseInputMatch DamageBoostJump(GameplayAction direction)
        {
            return direction == toward
                ? SamusPoseInputs.Accept(
                    SamusPoseId.NormalJumpForwardRightPose,
                    SamusPoseTransitionSetup.JumpFromDamageBoost)
                : SamusPoseInputs.Accept(SamusPoseId.DamageBoostRightPose, SamusPoseTransitionSetup.KeepPose);
        }

        // Left with Jump is tested before Right with Jump, so with both directions and Jump held
        // the Left branch decides. A Jump with no direction gives the neutral jump, and without
        // Jump nothing is settled.
        SamusPoseInputMatch match = SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Jump)
            ? DamageBoostJump(GameplayAction.Left)
            : SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump)
                ? DamageBoostJump(GameplayAction.Right)
                : SamusPoseInputs.Has(held, GameplayAction.Jump)
                    ? SamusPoseInputs.Accept(
                        SamusPoseId.NeutralJumpRightPose,
                        SamusPoseTransitionSetup.JumpFromDamageBoost)
                    : SamusPoseInputMatch.Exhausted;

        // Only a knock toward Left takes the mirrored result. For example, toward Left with Left
        // and Jump held: the local function sees Left equal to toward and picks the right-facing
        // forward jump, which is then mirrored. Any other toward value returns the match as built.
        return toward == GameplayAction.Left ? match.Mirrored() : match;
    }

    /// <summary>
    /// The spin jump pose <paramref name="spin"/> facing right: Shoot and the aim buttons take her
    /// out of the spin into an aimed jump, Right keeps the spin, and Left spins her the other way.
    /// </summary>
    internal static SamusPoseInputMatch MatchSpinRight(SamusPoseId spin, GameplayAction held, GameplayAction newlyPressed)
    {
        // A fresh Shoot press is tested before any held aim, so on the frame Shoot is pressed she
        // leaves the spin with her gun extended even if Up or Down is held.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpGunExtendedRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // Up with a Shoot held from earlier leaves the spin aimed straight up.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimUpRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // Down with Shoot leaves the spin aimed straight down, and the setup stays AimFromSpin
        // here.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // Shoot with AimUp aims diagonally up out of the spin.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // Shoot with AimDown aims diagonally down out of the spin.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // Right with Jump keeps the spin the caller passed in. It comes before the lone aim
        // checks, so Up, Right and Jump without Shoot keep spinning rather than aiming.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(spin, SamusPoseTransitionSetup.KeepPose);
        }

        // Up without Shoot leaves the spin aimed up, but only once Right and Jump are not both
        // held.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimUpRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // AimUp alone aims diagonally up out of the spin.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // AimDown alone aims diagonally down; it is tried before Down, so with both held she aims
        // diagonally.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // Down alone aims straight down out of the spin.
        if (SamusPoseInputs.Has(held, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // Right without Jump also keeps the spin.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(spin, SamusPoseTransitionSetup.KeepPose);
        }

        // Left reverses the spin: SamusPoseMirror.Of gives the mirrored counterpart of the spin
        // the caller passed in, so each spin variant keeps its own kind.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseMirror.Of(spin), SamusPoseTransitionSetup.ChangeSpinDirection);
        }

        // With no direction, aim or Shoot the spin settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The morph ball on the ground: a press of Up or Jump unmorphs into <paramref name="unmorph"/>,
    /// and Right or Left rolls the ball that way.
    /// </summary>
    internal static SamusPoseInputMatch MatchMorphBall(
        SamusPoseId unmorph, GameplayAction held, GameplayAction newlyPressed)
    {
        // A press of Up and a press of Jump both unmorph into the caller's pose with the same
        // setup; the presses are tested before the held directions, so a roll never hides them.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(unmorph, SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(unmorph, SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // Right is tested before Left, so both held roll the ball right; with neither held the
        // ball settles nothing.
        return SamusPoseInputs.Has(held, GameplayAction.Right)
            ? SamusPoseInputs.Accept(SamusPoseId.MorphBallMovingRightPose, SamusPoseTransitionSetup.ChangeBallPose)
            : SamusPoseInputs.Has(held, GameplayAction.Left)
                ? SamusPoseInputs.Accept(
                    SamusPoseId.MorphBallMovingLeftPose,
                    SamusPoseTransitionSetup.ChangeBallPose)
                : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The crouching pose facing right: presses stand her up, turn her, morph her or jump, then
    /// the held aim buttons change the crouching aim and Right stands her up.
    /// </summary>
    internal static SamusPoseInputMatch MatchCrouchingRight(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // A press of Up with both aim buttons held stands her aimed straight up. This chord must
        // precede the single-aim chords, which would otherwise settle both buttons as a diagonal.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up) &&
            SamusPoseInputs.Has(held, GameplayAction.AimUp | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingTransitionAimUpRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Up pressed with AimUp stands her aimed diagonally up.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up) &&
            SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingTransitionAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Up pressed with AimDown stands her aimed diagonally down.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up) &&
            SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingTransitionAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Any other Up press stands her without an aim.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingTransitionRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Only a fresh Left press turns her. No held-Left chord follows, so once the press frame
        // has passed, a held Left alone settles nothing in this pose.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftCrouchingPose,
                SamusPoseTransitionSetup.TurnOnGround);
        }

        // A press of Down while already crouching starts the morph.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MorphingTransitionRightPose,
                SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // A Jump press from the crouch uses JumpFromCrouch instead of the StartJump setup the
        // standing table uses.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NeutralJumpTransitionRightPose,
                SamusPoseTransitionSetup.JumpFromCrouch);
        }

        // Both aim buttons crouch aimed straight up and are tested before Right, so they win over
        // standing up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingAimUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Right with AimUp stands her up facing right instead of changing the crouching aim,
        // because it is tested before AimUp alone.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FacingRightNormalPose,
                SamusPoseTransitionSetup.StandFromCrouch);
        }

        // Right with AimDown also stands her up.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FacingRightNormalPose,
                SamusPoseTransitionSetup.StandFromCrouch);
        }

        // AimUp alone changes the crouching aim to diagonal up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // AimDown alone changes the crouching aim to diagonal down.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // A held Right stands her up when no aim button is held.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FacingRightNormalPose,
                SamusPoseTransitionSetup.StandFromCrouch);
        }

        // A crouch with no press and no held aim or Right settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The crouching pose facing left.  Left with AimDown is tried ahead of Left with AimUp.
    /// </summary>
    internal static SamusPoseInputMatch MatchCrouchingLeft(GameplayAction held, GameplayAction newlyPressed)
    {
        // A press of Up with both aim buttons stands her aimed straight up facing left, tested
        // before the single-aim chords.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up) &&
            SamusPoseInputs.Has(held, GameplayAction.AimUp | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingTransitionAimUpLeftPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Up pressed with AimUp stands her aimed diagonally up.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up) &&
            SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingTransitionAimDiagonalUpLeftPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Up pressed with AimDown stands her aimed diagonally down.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up) &&
            SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingTransitionAimDiagonalDownLeftPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Any other Up press stands her facing left.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingTransitionLeftPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // A fresh Right press turns her while crouching; as in the right-facing table, no
        // held-Right chord follows.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningLeftToRightCrouchingPose,
                SamusPoseTransitionSetup.TurnOnGround);
        }

        // A Down press starts the morph facing left.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MorphingTransitionLeftPose,
                SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // A Jump press gives the neutral jump facing left under JumpFromCrouch.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NeutralJumpTransitionLeftPose,
                SamusPoseTransitionSetup.JumpFromCrouch);
        }

        // Both aim buttons crouch aimed straight up, ahead of any stand.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingAimUpLeftPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Left with AimDown and Left with AimUp both stand her up facing left, so trying AimDown
        // first does not change any result.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FacingLeftNormalPose,
                SamusPoseTransitionSetup.StandFromCrouch);
        }

        // Left with AimUp stands her up the same way.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FacingLeftNormalPose,
                SamusPoseTransitionSetup.StandFromCrouch);
        }

        // AimUp alone changes the crouching aim to diagonal up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingAimDiagonalUpLeftPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // AimDown alone changes the crouching aim to diagonal down.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingAimDiagonalDownLeftPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // A held Left stands her up when no aim button is held.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FacingLeftNormalPose,
                SamusPoseTransitionSetup.StandFromCrouch);
        }

        // With nothing this table knows about held or pressed, the left crouch settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The falling pose facing right: the diagonal aims, turning to the left, the plain aims,
    /// the gun, and Right keeping the fall.
    /// </summary>
    internal static SamusPoseInputMatch MatchFallingRight(GameplayAction held)
    {
        // The diagonals that include Right come first, so Up with Right aims diagonally up while
        // falling.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down with Right aims diagonally down while falling.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Up with Left turns her instead of aiming up, because this chord is tested before Up
        // alone. The three Left chords give the same turn, so their order among themselves does
        // not matter.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftFallingPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // Down with Left turns her too.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftFallingPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // A bare Left turns her while falling.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftFallingPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // Up with no direction aims straight up.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down with no direction aims straight down under the compact setup.
        if (SamusPoseInputs.Has(held, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // AimUp alone gives the diagonal-up fall.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // AimDown alone gives the diagonal-down fall.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Shoot with no direction or aim extends her gun while falling.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingGunExtendedRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Right alone keeps the fall, with ChangeAerialAim as the setup.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // A fall with nothing held settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The morph ball falling facing right: a press of Up or Jump unmorphs her, Right keeps the
    /// fall and Left turns the ball the other way.
    /// </summary>
    internal static SamusPoseInputMatch MatchMorphBallFallingRight(GameplayAction held, GameplayAction newlyPressed)
    {
        // A press of Up unmorphs the falling ball.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.UnmorphingTransitionRightPose,
                SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // A press of Jump unmorphs it the same way.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.UnmorphingTransitionRightPose,
                SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // A held Right keeps the falling ball under KeepPose, while Left turns it with
        // ChangeBallPose. Right is tested first, so both held keep it facing right.
        return SamusPoseInputs.Has(held, GameplayAction.Right)
            ? SamusPoseInputs.Accept(SamusPoseId.MorphBallFallingRightPose, SamusPoseTransitionSetup.KeepPose)
            : SamusPoseInputs.Has(held, GameplayAction.Left)
                ? SamusPoseInputs.Accept(
                    SamusPoseId.MorphBallFallingLeftPose,
                    SamusPoseTransitionSetup.ChangeBallPose)
                : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The moonwalk facing left.
    /// </summary>
    internal static SamusPoseInputMatch MatchMoonwalkLeft(GameplayAction held, GameplayAction newlyPressed)
    {
        // A Down press crouches facing left, ahead of every moonwalk chord.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingTransitionLeftPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // A Jump press from the left-facing moonwalk enters the turn-to-spin-jump pose named for
        // the right, under StartMoonwalkTurnToSpinJump.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkTurnToSpinJumpRightPose,
                SamusPoseTransitionSetup.StartMoonwalkTurnToSpinJump);
        }

        // Right, the backward direction here, with Shoot and AimDown keeps the aimed-down
        // moonwalk. It is tested before the AimUp chord, so with both aim buttons the aimed-down
        // moonwalk wins.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Shoot | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkAimDownLeftPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Right, Shoot and AimUp give the aimed-up moonwalk.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Shoot | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkAimUpLeftPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Right with Shoot and no aim keeps the plain moonwalk facing left.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkFacingLeftPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Left, her facing direction, ends the moonwalk into the normal run facing left, under
        // ChangeMoonwalkPose.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MovingLeftNormalPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Right without Shoot turns her to the right.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningLeftToRightPose,
                SamusPoseTransitionSetup.TurnOnGround);
        }

        // With no press and no direction held, the moonwalk settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The moonwalk facing right.
    /// </summary>
    internal static SamusPoseInputMatch MatchMoonwalkRight(GameplayAction held, GameplayAction newlyPressed)
    {
        // A Down press crouches facing right, ahead of every moonwalk chord.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingTransitionRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // A Jump press from the right-facing moonwalk enters the turn-to-spin-jump pose named for
        // the left.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkTurnToSpinJumpLeftPose,
                SamusPoseTransitionSetup.StartMoonwalkTurnToSpinJump);
        }

        // The AimUp moonwalk is tested before the AimDown one here, so with Left, Shoot and both
        // aim buttons held the aimed-up moonwalk wins.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Shoot | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkAimUpRightPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Left, Shoot and AimDown give the aimed-down moonwalk.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Shoot | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkAimDownRightPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Left with Shoot and no aim keeps the plain moonwalk facing right.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkFacingRightPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Right, her facing direction, ends the moonwalk into the normal run. It is tested before
        // Left, so with both directions held and no Shoot she runs.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MovingRightNormalPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Left without Shoot turns her to the left.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftPose,
                SamusPoseTransitionSetup.TurnOnGround);
        }

        // With no press and no direction held, the moonwalk settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The knockback pose facing right: Left with Jump starts a damage boost.
    /// </summary>
    internal static SamusPoseInputMatch MatchKnockbackRight(GameplayAction held)
    {
        // Only Left, the direction away from the right-facing pose, with Jump starts the damage
        // boost; every other input leaves the knockback unsettled.
        return SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Jump)
            ? SamusPoseInputs.Accept(SamusPoseId.DamageBoostRightPose, SamusPoseTransitionSetup.StartDamageBoost)
            : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The spring ball on the ground: a press of Up unmorphs into <paramref name="unmorph"/>, a
    /// press of Jump springs into <paramref name="jump"/>, and Right or Left rolls the ball.
    /// </summary>
    internal static SamusPoseInputMatch MatchSpringBallGround(
        SamusPoseId unmorph, SamusPoseId jump, GameplayAction held, GameplayAction newlyPressed)
    {
        // A press of Up unmorphs into the caller's pose and is tested before Jump, so pressing
        // both on one frame unmorphs.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(unmorph, SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // A press of Jump springs into the caller's jump pose under JumpSpringBall, where the
        // plain morph ball table uses the same press to unmorph.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(jump, SamusPoseTransitionSetup.JumpSpringBall);
        }

        // Right is tested before Left, so with both held the ball rolls right.
        return SamusPoseInputs.Has(held, GameplayAction.Right)
            ? SamusPoseInputs.Accept(
                SamusPoseId.SpringBallMovingRightPose,
                SamusPoseTransitionSetup.ChangeBallPose)
            : SamusPoseInputs.Has(held, GameplayAction.Left)
                ? SamusPoseInputs.Accept(
                    SamusPoseId.SpringBallMovingLeftPose,
                    SamusPoseTransitionSetup.ChangeBallPose)
                : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The spring ball falling facing right: a press of Up unmorphs her, Left turns the ball away
    /// and Right keeps it.
    /// </summary>
    internal static SamusPoseInputMatch MatchSpringBallFallingRight(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // Only a press of Up unmorphs here; this table has no Jump-press branch.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.UnmorphingTransitionRightPose,
                SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // Left is tested before Right here, so with both held the ball turns to the left; Right
        // alone keeps it under KeepPose.
        return SamusPoseInputs.Has(held, GameplayAction.Left)
            ? SamusPoseInputs.Accept(
                SamusPoseId.SpringBallFallingLeftPose,
                SamusPoseTransitionSetup.ChangeBallPose)
            : SamusPoseInputs.Has(held, GameplayAction.Right)
                ? SamusPoseInputs.Accept(SamusPoseId.SpringBallFallingRightPose, SamusPoseTransitionSetup.KeepPose)
                : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The spring ball in the air, travelling <paramref name="toward"/> a direction.  A press of Up
    /// is settled first; Right or Left keeps the ball when it matches the direction of travel and
    /// turns it otherwise.
    /// </summary>
    internal static SamusPoseInputMatch MatchSpringBallJump(
        GameplayAction toward, GameplayAction held, GameplayAction newlyPressed)
    {
        // A press of Up picks the jump pose from the direction of travel: Left gives the left pose
        // and any other value gives the right one, both under MorphOrUnmorph.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                toward == GameplayAction.Left
                    ? SamusPoseId.SpringBallJumpLeftPose
                    : SamusPoseId.SpringBallJumpRightPose,
                SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // Right is tested before Left. The setup is KeepPose when the held direction matches
        // toward and ChangeBallPose otherwise. For example, with toward set to Left and Right
        // held, she gets SpringBallJumpRightPose with ChangeBallPose.
        return SamusPoseInputs.Has(held, GameplayAction.Right)
            ? SamusPoseInputs.Accept(
                SamusPoseId.SpringBallJumpRightPose,
                toward == GameplayAction.Right
                    ? SamusPoseTransitionSetup.KeepPose
                    : SamusPoseTransitionSetup.ChangeBallPose)
            : SamusPoseInputs.Has(held, GameplayAction.Left)
                ? SamusPoseInputs.Accept(
                    SamusPoseId.SpringBallJumpLeftPose,
                    toward == GameplayAction.Left
                        ? SamusPoseTransitionSetup.KeepPose
                        : SamusPoseTransitionSetup.ChangeBallPose)
                : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The wall jump pose facing right: a press of Down morphs her, Left spins her the other way,
    /// the aim buttons and Shoot take her into an aimed jump, and a held Jump keeps the pose.
    /// </summary>
    internal static SamusPoseInputMatch MatchWallJumpRight(GameplayAction held, GameplayAction newlyPressed)
    {
        // A Down press morphs her out of the wall jump, ahead of every held check.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MorphingTransitionRightPose,
                SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // Left spins her the other way and outranks the aim buttons and Shoot, so Left with AimUp
        // still spins.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.SpinJumpLeftPose,
                SamusPoseTransitionSetup.ChangeSpinDirection);
        }

        // The aimed chords settle ahead of Shoot, which is checked on its own just below.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // AimDown gives the diagonal-down aimed jump; with both aim buttons the AimUp branch above
        // wins.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // Shoot alone, with no Left or aim held, extends her gun.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpGunExtendedRightPose,
                SamusPoseTransitionSetup.AimFromSpin);
        }

        // A held Jump keeps the wall jump; Up, Down and Right are not tested, so without Jump they
        // settle nothing.
        return SamusPoseInputs.Has(held, GameplayAction.Jump)
            ? SamusPoseInputs.Accept(SamusPoseId.WallJumpRightPose, SamusPoseTransitionSetup.KeepPose)
            : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The pose Samus runs into a wall in, facing right.  A press of Jump outranks every other
    /// branch; then the aimed run, crouch, moonwalk, aim and turn chords, and a held Right starts
    /// the run again.
    /// </summary>
    internal static SamusPoseInputMatch MatchRanIntoWallRight(GameplayAction held, GameplayAction newlyPressed)
    {
        // A Jump press gives the neutral jump transition ahead of every held chord.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NeutralJumpTransitionRightPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // The pad diagonals with Right are tested before the Down press. For example, Right held
        // and Down newly pressed give the diagonal-down run rather than a crouch, which is the
        // opposite of the standing table.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // Down with Right gives the diagonal-down run.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.RunningAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // A Down press without Right crouches.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.CrouchingTransitionRightPose,
                SamusPoseTransitionSetup.CrouchOrStand);
        }

        // Left with AimDown moonwalks aimed down without needing Shoot, unlike the standing table,
        // and wins over Left with AimUp when both aim buttons are held.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkAimDownRightPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Left with AimUp moonwalks aimed up.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MoonwalkAimUpRightPose,
                SamusPoseTransitionSetup.ChangeMoonwalkPose);
        }

        // Up without Right stands her aimed up.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // AimUp alone stands her aimed diagonally up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // AimDown alone stands her aimed diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.StandingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeGroundedAim);
        }

        // A bare Left turns her.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftPose,
                SamusPoseTransitionSetup.TurnOnGround);
        }

        // A held Right starts the run again only after all the other chords have failed.
        return SamusPoseInputs.Has(held, GameplayAction.Right)
            ? SamusPoseInputs.Accept(
                SamusPoseId.MovingRightNormalPose,
                SamusPoseTransitionSetup.StartRunning)
            : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The normal jump pose aimed straight down facing right: the opening chords, then Right,
    /// Shoot and Jump together extend her gun, then the closing table.
    /// </summary>
    internal static SamusPoseInputMatch MatchNormalJumpAimDownRight(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // The opening chords run first, then Right, Shoot and Jump together extend her gun, then
        // the closing table. For example, with Right, Shoot and Jump held and nothing newly
        // pressed, the opening returns null and the middle chord gives the gun-extended jump under
        // ChangeCompactAerialPose.
        return AimedDownJumpOpening(held, newlyPressed)
            ?? (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Shoot | GameplayAction.Jump)
                ? SamusPoseInputs.Accept(
                    SamusPoseId.NormalJumpGunExtendedRightPose,
                    SamusPoseTransitionSetup.ChangeCompactAerialPose)
                : AimedDownJumpClosing(held));
    }

    /// <summary>
    /// The normal jump pose aimed straight down: the opening chords, then the closing table.
    /// </summary>
    internal static SamusPoseInputMatch MatchNormalJumpAimDownLeftOfRight(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // With no middle chord, Right, Shoot and Jump fall to the closing table, where Right with
        // Jump is tested before Shoot with Jump. The same input that extends the gun in the table
        // above gives the forward jump here.
        return AimedDownJumpOpening(held, newlyPressed) ?? AimedDownJumpClosing(held);
    }

    /// <summary>
    /// The first chords offered to the normal jump pose aimed straight down: morphing on a press
    /// of Down, or a diagonal aim with Right and Jump held.  Null when none passes.
    /// </summary>
    private static SamusPoseInputMatch? AimedDownJumpOpening(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // Down is usually already held in this pose, so only a fresh Down press morphs her.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MorphingTransitionRightPose,
                SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // Up, Right and Jump give the diagonal-up jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Down, Right and Jump give the diagonal-down jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Right, Jump and AimUp give the diagonal-up jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Right, Jump and AimDown give the diagonal-down jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Null hands control to the caller, which may try its own chord before the closing table.
        return null;
    }

    /// <summary>
    /// The rest of the aimed-down jump table, tried in its own order once the opening chords
    /// have passed nothing.
    /// </summary>
    private static SamusPoseInputMatch AimedDownJumpClosing(GameplayAction held)
    {
        // Up with Right aims diagonally up even without Jump held; every change away from the
        // aimed-down pose here uses ChangeCompactAerialPose, except the turns.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Down with Right aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Left with Jump turns her in the air, ahead of the Up and Down chords.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftJumpPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // Up with Jump aims straight up.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Down with Jump is the pose she is already in, so it is kept with KeepPose.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseTransitionSetup.KeepPose);
        }

        // AimUp with Jump aims diagonally up.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // AimDown with Jump aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump | GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Right with Jump jumps forward; it is tested before Shoot with Jump, so adding Shoot does
        // not extend the gun here.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpForwardRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Shoot with Jump and no direction extends her gun.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpGunExtendedRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // A bare Left turns her in the air.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftJumpPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // Up alone aims straight up.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Down alone keeps the aimed-down pose.
        if (SamusPoseInputs.Has(held, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseTransitionSetup.KeepPose);
        }

        // AimUp alone aims diagonally up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // AimDown alone aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Right alone jumps forward.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpForwardRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Jump alone keeps her aimed down, where the plain normal jump table turns a lone Jump
        // into the neutral jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpAimDownRightPose,
                SamusPoseTransitionSetup.KeepPose);
        }

        // Shoot alone extends her gun, after every direction and aim.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NormalJumpGunExtendedRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // With nothing held this pose settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The unmorphing transition facing right: with Shoot held she falls with her gun extended,
    /// aimed up, or aimed down.
    /// </summary>
    internal static SamusPoseInputMatch MatchUnmorphingTransitionRight(GameplayAction held)
    {
        // Every branch needs Shoot, and Right is tested first, then Up, then Down. Right, Up and
        // Shoot together give the gun-extended fall rather than the aimed-up one. Shoot alone or
        // any direction without Shoot settles nothing.
        return SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Shoot)
            ? SamusPoseInputs.Accept(
                SamusPoseId.FallingGunExtendedRightPose,
                SamusPoseTransitionSetup.FallFromUnmorph)
            : SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Shoot)
                ? SamusPoseInputs.Accept(
                    SamusPoseId.FallingAimUpRightPose,
                    SamusPoseTransitionSetup.FallFromUnmorph)
                : SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Shoot)
                    ? SamusPoseInputs.Accept(
                        SamusPoseId.FallingAimDownRightPose,
                        SamusPoseTransitionSetup.FallFromUnmorph)
                    : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The turn from right to left on the ground: Left with Jump spin-jumps, a press of Jump
    /// jumps in place, and a held Left keeps the turn.
    /// </summary>
    internal static SamusPoseInputMatch MatchTurningRightToLeft(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // The chord reads held buttons only, so a Jump kept down from before the turn still
        // spin-jumps once Left is held with it.
        if (SamusPoseInputs.Has(held, GameplayAction.Left | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.SpinJumpLeftPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // A Jump press without Left jumps in place facing left.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NeutralJumpTransitionLeftPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // A held Left keeps the turn under KeepPose; releasing it leaves the turn unsettled here.
        return SamusPoseInputs.Has(held, GameplayAction.Left)
            ? SamusPoseInputs.Accept(SamusPoseId.TurningRightToLeftPose, SamusPoseTransitionSetup.KeepPose)
            : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// An aimed turn <paramref name="turn"/> from right to left: a press of Jump with Left held
    /// spin-jumps, a press of Jump alone jumps in place, and a held Left keeps the turn.
    /// </summary>
    internal static SamusPoseInputMatch MatchAimedTurningRightToLeft(
        SamusPoseId turn, GameplayAction held, GameplayAction newlyPressed)
    {
        // Unlike the plain turn, this spin jump needs Jump newly pressed, so a Jump held from an
        // earlier frame does not start it.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump) &&
            SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(SamusPoseId.SpinJumpLeftPose, SamusPoseTransitionSetup.StartJump);
        }

        // A Jump press without Left jumps in place facing left.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NeutralJumpTransitionLeftPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // A held Left keeps the aimed turn the caller passed in, rather than a fixed pose.
        return SamusPoseInputs.Has(held, GameplayAction.Left)
            ? SamusPoseInputs.Accept(turn, SamusPoseTransitionSetup.KeepPose)
            : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The shinespark windup facing right: Jump with Up, AimUp or Right picks the vertical,
    /// diagonal or horizontal spark.
    /// </summary>
    internal static SamusPoseInputMatch MatchShinesparkWindupRight(GameplayAction held)
    {
        // Every spark needs Jump. Up is tested first, so Up, Right and Jump together give the
        // vertical spark.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.ShinesparkVerticalRightPose,
                SamusPoseTransitionSetup.AimShinesparkVertical);
        }

        // AimUp with Jump gives the diagonal spark, ahead of Right with Jump.
        if (SamusPoseInputs.Has(held, GameplayAction.Jump | GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.ShinesparkDiagonalRightPose,
                SamusPoseTransitionSetup.AimShinesparkDiagonal);
        }

        // Right with Jump gives the horizontal spark; Left or Jump alone settles nothing.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.ShinesparkHorizontalRightPose,
                SamusPoseTransitionSetup.AimShinesparkHorizontal);
        }

        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The falling pose aimed down facing right: a press of Down morphs her, a held Down keeps the
    /// pose, and the other chords change her aim or turn her in the air.
    /// </summary>
    internal static SamusPoseInputMatch MatchFallingAimDownRight(GameplayAction held, GameplayAction newlyPressed)
    {
        // A fresh Down press morphs her; a Down held from earlier falls through to the checks
        // below.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.MorphingTransitionRightPose,
                SamusPoseTransitionSetup.MorphOrUnmorph);
        }

        // Up with Right aims diagonally up while falling, under the compact setup.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Down with Right aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Up is tested before Down, so with both held she aims up.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // A held Down keeps the aimed-down fall. It is tested before Left, so Left with Down stays
        // aimed down rather than turning, unlike the plain falling table.
        if (SamusPoseInputs.Has(held, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDownRightPose,
                SamusPoseTransitionSetup.KeepPose);
        }

        // Left without Up or Down turns her in the air.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftFallingPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // AimUp alone aims diagonally up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // AimDown alone aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Shoot alone extends her gun while falling.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingGunExtendedRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Right alone gives the plain fall.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // With nothing held this pose settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The pose Samus holds as a ball in Draygon's grip facing left: a press of Up stands her up.
    /// </summary>
    internal static SamusPoseInputMatch MatchDraygonHeldBallLeft(GameplayAction newlyPressed)
    {
        // Only a fresh press of Up stands her up from the ball; a held Up from an earlier frame
        // does not.
        return SamusPoseInputs.Has(newlyPressed, GameplayAction.Up)
            ? SamusPoseInputs.Accept(
                SamusPoseId.DraygonHeldStandingUpLeftPose,
                SamusPoseTransitionSetup.StandUpFromDraygonHold)
            : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>Registers the type's name with the state graph registry.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method returns before naming the type.
        if (!__registry.Begin(typeof(SamusPoseInputRules)))
        {
            return;
        }

        // The type is named by its namespace-qualified name, with an empty collection as the
        // second argument.
        __registry.Name(typeof(SamusPoseInputRules), new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseInputRules", []));
    }

    /// <summary>
    /// The poses Samus holds while grabbed by Draygon facing right: the aimed and firing chords
    /// first, then any direction moves her.
    /// </summary>
    internal static SamusPoseInputMatch MatchDraygonGrabbedRight(GameplayAction held)
    {
        // The three-button chords with Shoot come first, so Up, Right and Shoot aim up rather than
        // firing straight ahead.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right | GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedAimUpRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // Down, Right and Shoot aim down.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right | GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedAimDownRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // Right with Shoot and no Up or Down fires straight ahead.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedFiringRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // AimUp alone gives the same aimed-up grabbed pose as the Up, Right and Shoot chord.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedAimUpRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // AimDown alone gives the aimed-down grabbed pose.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedAimDownRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // Shoot alone fires straight ahead.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedFiringRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // The four direction checks that follow all give the same moving pose and setup, so their
        // order among themselves does not change any result.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedMovingRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // Right alone gives the moving pose.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedMovingRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // Up alone gives the moving pose.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedMovingRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // Down alone gives the moving pose.
        if (SamusPoseInputs.Has(held, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.DraygonGrabbedMovingRightPose,
                SamusPoseTransitionSetup.ChangeDraygonGrabbedPose);
        }

        // With nothing held the grabbed pose settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The falling pose facing right with her gun extended: the aim chords change her aim, Left
    /// turns her in the air, and Shoot or Right keeps the pose.
    /// </summary>
    internal static SamusPoseInputMatch MatchFallingGunExtendedRight(GameplayAction held)
    {
        // Up with Right aims diagonally up from the gun-extended fall.
        if (SamusPoseInputs.Has(held, GameplayAction.Up | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down with Right aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.Down | GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Up alone aims straight up, tested before Left, so Up with Left aims rather than turning.
        if (SamusPoseInputs.Has(held, GameplayAction.Up))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Down alone aims straight down under the compact setup.
        if (SamusPoseInputs.Has(held, GameplayAction.Down))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDownRightPose,
                SamusPoseTransitionSetup.ChangeCompactAerialPose);
        }

        // Left turns her in the air once neither Up nor Down is held.
        if (SamusPoseInputs.Has(held, GameplayAction.Left))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.TurningRightToLeftFallingPose,
                SamusPoseTransitionSetup.TurnInAir);
        }

        // AimUp alone aims diagonally up.
        if (SamusPoseInputs.Has(held, GameplayAction.AimUp))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalUpRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // AimDown alone aims diagonally down.
        if (SamusPoseInputs.Has(held, GameplayAction.AimDown))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingAimDiagonalDownRightPose,
                SamusPoseTransitionSetup.ChangeAerialAim);
        }

        // Shoot alone keeps the gun-extended fall.
        if (SamusPoseInputs.Has(held, GameplayAction.Shoot))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingGunExtendedRightPose,
                SamusPoseTransitionSetup.KeepPose);
        }

        // Right alone also keeps the gun extended, so releasing Shoot while holding Right does not
        // leave this pose.
        if (SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.FallingGunExtendedRightPose,
                SamusPoseTransitionSetup.KeepPose);
        }

        // With nothing held this pose settles nothing.
        return SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// The moonwalk turn into a spin jump facing right: Right with Jump spin-jumps, a press of
    /// Jump jumps in place, and a held Right keeps the turn.
    /// </summary>
    internal static SamusPoseInputMatch MatchMoonwalkTurnToSpinJumpRight(
        GameplayAction held, GameplayAction newlyPressed)
    {
        // The chord reads held buttons only, so Right with a Jump kept down from earlier
        // spin-jumps to the right.
        if (SamusPoseInputs.Has(held, GameplayAction.Right | GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.SpinJumpRightPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // A Jump press without Right jumps in place facing right.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NeutralJumpTransitionRightPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // A held Right keeps the turn under KeepPose.
        return SamusPoseInputs.Has(held, GameplayAction.Right)
            ? SamusPoseInputs.Accept(SamusPoseId.MoonwalkTurnToSpinJumpRightPose, SamusPoseTransitionSetup.KeepPose)
            : SamusPoseInputMatch.Exhausted;
    }

    /// <summary>
    /// An aimed moonwalk turn <paramref name="aimedTurnJump"/> into a spin jump facing right: a
    /// press of Jump with Right held spin-jumps, a press of Jump alone jumps in place, and a held
    /// Right keeps the turn.
    /// </summary>
    internal static SamusPoseInputMatch MatchMoonwalkTurnToSpinJumpAimedRight(
        SamusPoseId aimedTurnJump, GameplayAction held, GameplayAction newlyPressed)
    {
        // This spin jump needs Jump newly pressed with Right held, so a Jump held from an earlier
        // frame does not start it.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump) &&
            SamusPoseInputs.Has(held, GameplayAction.Right))
        {
            return SamusPoseInputs.Accept(SamusPoseId.SpinJumpRightPose, SamusPoseTransitionSetup.StartJump);
        }

        // A Jump press without Right jumps in place facing right.
        if (SamusPoseInputs.Has(newlyPressed, GameplayAction.Jump))
        {
            return SamusPoseInputs.Accept(
                SamusPoseId.NeutralJumpTransitionRightPose,
                SamusPoseTransitionSetup.StartJump);
        }

        // A held Right keeps the aimed turn the caller passed in.
        return SamusPoseInputs.Has(held, GameplayAction.Right)
            ? SamusPoseInputs.Accept(aimedTurnJump, SamusPoseTransitionSetup.KeepPose)
            : SamusPoseInputMatch.Exhausted;
    }
}
