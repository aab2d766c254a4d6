/*
 * Holds one named input rule per Samus pose group, each turning the buttons held this frame and
 * the buttons newly pressed this frame into a SamusPoseInputMatch computed by SamusPoseInputRules.
 * Every SamusPoseInputList is an immutable wrapper around a delegate, and callers pick one of the
 * static lists and call Match with both button sets. Calls share no state, because both fields are
 * readonly and every delegate is a static lambda. Most left-facing lists have no rule of their
 * own: they pass both button sets through SamusPoseInputs.MirrorButtons, run the right-facing
 * rule, and pass its result through Mirrored().
 */
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Samus.Poses;

// ---------------------------------------------------------------------
// Exact between-frame unlocked-input transition lists
// ---------------------------------------------------------------------

internal sealed partial class SamusPoseInputList
{
    /// <summary>
    /// Label returned by ToString. Every list here passes a string equal to its own property name,
    /// so a list seen in a log or debugger can be traced back to its declaration.
    /// </summary>
    private readonly string _name;
    /// <summary>
    /// Rule that Match calls with (held, newlyPressed) in that order. Each list supplies a static
    /// lambda, so the rule cannot capture outside variables and one instance gives the same answer
    /// for the same inputs wherever it is used.
    /// </summary>
    private readonly Func<GameplayAction, GameplayAction, SamusPoseInputMatch> _match;

    /// <summary>
    /// Private, so lists can only be created inside the class. Neither argument is checked for
    /// null, and every call here passes a literal name and a non-null lambda.
    /// </summary>
    private SamusPoseInputList(
        string name,
        Func<GameplayAction, GameplayAction, SamusPoseInputMatch> match)
    {
        _name = name;
        _match = match;
    }

    /// <summary>
    /// Forwards both button sets unchanged to the stored rule and returns its result. held is the
    /// set currently down, and newlyPressed is the set that went down this frame. A lambda that
    /// discards a parameter with _ returns the same match for any value of it. For example,
    /// ForwardFacing gives one result for a given held set whether newlyPressed is empty or not.
    /// </summary>
    internal SamusPoseInputMatch Match(
        GameplayAction held,
        GameplayAction newlyPressed)
    {
        return _match(held, newlyPressed);
    }

    /// <summary>
    /// Gives only the label, so lists read by name in string interpolation, logs and debugger
    /// views.
    /// </summary>
    public override string ToString()
    {
        return _name;
    }

    /// <summary>
    /// Discards both inputs, so this list yields the same match for every button combination,
    /// including none pressed.
    /// </summary>
    internal static SamusPoseInputList NoInputTransitions { get; } = new(
        "NoInputTransitions",
        static (_, _) => SamusPoseInputRules.MatchNoInputTransitions());

    /// <summary>
    /// Only held buttons are consulted, and the buttons pass to the rule unmirrored.
    /// </summary>
    internal static SamusPoseInputList ForwardFacing { get; } = new(
        "ForwardFacing",
        static (held, _) => SamusPoseInputRules.MatchForwardFacing(held));

    internal static SamusPoseInputList StandingAndLandingRight { get; } = new(
        "StandingAndLandingRight",
        static (held, newlyPressed) => SamusPoseInputRules.MatchStandingAndLandingRight(held, newlyPressed));

    /// <summary>
    /// Works in right-facing terms. Both button sets go through MirrorButtons,
    /// MatchStandingAndLandingRight evaluates them, and Mirrored() maps the outcome back. Any
    /// change to the right-facing rule therefore changes this list as well.
    /// </summary>
    internal static SamusPoseInputList StandingAndLandingLeft { get; } = new(
        "StandingAndLandingLeft",
        static (held, newlyPressed) => SamusPoseInputRules
            .MatchStandingAndLandingRight(SamusPoseInputs.MirrorButtons(held), SamusPoseInputs.MirrorButtons(newlyPressed))
            .Mirrored());

    internal static SamusPoseInputList RunningRight { get; } = new(
        "RunningRight",
        static (held, newlyPressed) => SamusPoseInputRules.MatchRunningRight(held, newlyPressed));

    /// <summary>
    /// Shares MatchRunningRight with RunningRight through the same mirror-in, mirror-out pattern.
    /// Both held and newlyPressed are mirrored, so the rule sees the two sets in the same
    /// orientation.
    /// </summary>
    internal static SamusPoseInputList RunningLeft { get; } = new(
        "RunningLeft",
        static (held, newlyPressed) => SamusPoseInputRules
            .MatchRunningRight(SamusPoseInputs.MirrorButtons(held), SamusPoseInputs.MirrorButtons(newlyPressed))
            .Mirrored());

    internal static SamusPoseInputList JumpTransitionRight { get; } = new(
        "JumpTransitionRight",
        static (held, _) => SamusPoseInputRules.MatchJumpTransitionRight(held));

    /// <summary>
    /// Unlike most left lists, this one calls its own rule, MatchJumpTransitionLeft, on unmirrored
    /// buttons. Its result does not pass through Mirrored().
    /// </summary>
    internal static SamusPoseInputList JumpTransitionLeft { get; } = new(
        "JumpTransitionLeft",
        static (held, _) => SamusPoseInputRules.MatchJumpTransitionLeft(held));

    internal static SamusPoseInputList NormalJumpRight { get; } = new(
        "NormalJumpRight",
        static (held, _) => SamusPoseInputRules.MatchNormalJumpRight(held));

    /// <summary>
    /// Mirrors only held, because the lambda discards newlyPressed and the rule takes a single
    /// button set.
    /// </summary>
    internal static SamusPoseInputList NormalJumpLeft { get; } = new(
        "NormalJumpLeft",
        static (held, _) => SamusPoseInputRules
            .MatchNormalJumpRight(SamusPoseInputs.MirrorButtons(held))
            .Mirrored());

    /// <summary>
    /// Damage boost does not mirror. One rule serves both directions, and the GameplayAction passed
    /// first chooses the side. Only held buttons matter.
    /// </summary>
    internal static SamusPoseInputList DamageBoostLeft { get; } = new(
        "DamageBoostLeft",
        static (held, _) => SamusPoseInputRules.MatchDamageBoost(GameplayAction.Left, held));

    /// <summary>
    /// Identical to DamageBoostLeft except for GameplayAction.Right as the direction argument.
    /// </summary>
    internal static SamusPoseInputList DamageBoostRight { get; } = new(
        "DamageBoostRight",
        static (held, _) => SamusPoseInputRules.MatchDamageBoost(GameplayAction.Right, held));

    /// <summary>
    /// MatchSpinRight is shared by the spin, space jump and screw attack lists, and the pose id
    /// argument is the only thing that tells them apart.
    /// </summary>
    internal static SamusPoseInputList SpinJumpRight { get; } = new(
        "SpinJumpRight",
        static (held, newlyPressed) => SamusPoseInputRules.MatchSpinRight(
            SamusPoseId.SpinJumpRightPose,
            held,
            newlyPressed));

    /// <summary>
    /// The right-facing pose id is passed here too, because the rule runs on mirrored buttons in
    /// right-facing terms and Mirrored() converts whatever it returns.
    /// </summary>
    internal static SamusPoseInputList SpinJumpLeft { get; } = new(
        "SpinJumpLeft",
        static (held, newlyPressed) => SamusPoseInputRules
            .MatchSpinRight(
                SamusPoseId.SpinJumpRightPose,
                SamusPoseInputs.MirrorButtons(held),
                SamusPoseInputs.MirrorButtons(newlyPressed))
            .Mirrored());

    /// <summary>
    /// Same rule as SpinJumpRight, keyed by the space jump pose.
    /// </summary>
    internal static SamusPoseInputList SpaceJumpRight { get; } = new(
        "SpaceJumpRight",
        static (held, newlyPressed) => SamusPoseInputRules.MatchSpinRight(
            SamusPoseId.SpaceJumpRightPose,
            held,
            newlyPressed));

    /// <summary>
    /// Same mirror-in, mirror-out pattern as SpinJumpLeft, with the right-facing space jump pose.
    /// </summary>
    internal static SamusPoseInputList SpaceJumpLeft { get; } = new(
        "SpaceJumpLeft",
        static (held, newlyPressed) => SamusPoseInputRules
            .MatchSpinRight(
                SamusPoseId.SpaceJumpRightPose,
                SamusPoseInputs.MirrorButtons(held),
                SamusPoseInputs.MirrorButtons(newlyPressed))
            .Mirrored());

    /// <summary>
    /// Same rule as the other spin lists, keyed by the screw attack pose.
    /// </summary>
    internal static SamusPoseInputList ScrewAttackRight { get; } = new(
        "ScrewAttackRight",
        static (held, newlyPressed) => SamusPoseInputRules.MatchSpinRight(
            SamusPoseId.ScrewAttackRightPose,
            held,
            newlyPressed));

    /// <summary>
    /// Mirrors both sets and passes the right-facing screw attack pose, as the other left spin
    /// lists do.
    /// </summary>
    internal static SamusPoseInputList ScrewAttackLeft { get; } = new(
        "ScrewAttackLeft",
        static (held, newlyPressed) => SamusPoseInputRules
            .MatchSpinRight(
                SamusPoseId.ScrewAttackRightPose,
                SamusPoseInputs.MirrorButtons(held),
                SamusPoseInputs.MirrorButtons(newlyPressed))
            .Mirrored());

    /// <summary>
    /// Morph ball lists are not mirrored. Each direction passes its own unmorphing transition pose
    /// to MatchMorphBall along with the raw buttons.
    /// </summary>
    internal static SamusPoseInputList MorphBallRight { get; } = new(
        "MorphBallRight",
        static (held, newlyPressed) => SamusPoseInputRules.MatchMorphBall(
            SamusPoseId.UnmorphingTransitionRightPose,
            held,
            newlyPressed));

    /// <summary>
    /// Differs from MorphBallRight only in the pose id passed.
    /// </summary>
    internal static SamusPoseInputList MorphBallLeft { get; } = new(
        "MorphBallLeft",
        static (held, newlyPressed) => SamusPoseInputRules.MatchMorphBall(
            SamusPoseId.UnmorphingTransitionLeftPose,
            held,
            newlyPressed));

    /// <summary>
    /// Crouching has separate right and left rules, both called on raw buttons with no mirroring.
    /// </summary>
    internal static SamusPoseInputList CrouchingRight { get; } = new(
        "CrouchingRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchCrouchingRight(held, newlyPressed));

    /// <summary>
    /// Calls the dedicated left rule directly, so its result is not passed through Mirrored().
    /// </summary>
    internal static SamusPoseInputList CrouchingLeft { get; } = new(
        "CrouchingLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchCrouchingLeft(held, newlyPressed));

    /// <summary>
    /// Reads held buttons only, and newlyPressed is discarded.
    /// </summary>
    internal static SamusPoseInputList FallingRight { get; } = new(
        "FallingRight",
        static (held, _) =>
            SamusPoseInputRules.MatchFallingRight(held));

    /// <summary>
    /// Mirrors held, evaluates MatchFallingRight, then mirrors the outcome back.
    /// </summary>
    internal static SamusPoseInputList FallingLeft { get; } = new(
        "FallingLeft",
        static (held, _) =>
            SamusPoseInputRules
                .MatchFallingRight(SamusPoseInputs.MirrorButtons(held))
                .Mirrored());

    /// <summary>
    /// Unlike plain falling, this rule also receives newlyPressed.
    /// </summary>
    internal static SamusPoseInputList MorphBallFallingRight { get; } = new(
        "MorphBallFallingRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchMorphBallFallingRight(held, newlyPressed));

    /// <summary>
    /// Mirrors both sets before reusing the right-facing morph ball falling rule.
    /// </summary>
    internal static SamusPoseInputList MorphBallFallingLeft { get; } = new(
        "MorphBallFallingLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchMorphBallFallingRight(
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Each moonwalk list calls its own direction-specific rule on raw buttons. The left list is
    /// declared first, which has no effect, since no static initializer here reads another list.
    /// </summary>
    internal static SamusPoseInputList MoonwalkLeft { get; } = new(
        "MoonwalkLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchMoonwalkLeft(held, newlyPressed));

    internal static SamusPoseInputList MoonwalkRight { get; } = new(
        "MoonwalkRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchMoonwalkRight(held, newlyPressed));

    /// <summary>
    /// Knockback reads held buttons only.
    /// </summary>
    internal static SamusPoseInputList KnockbackRight { get; } = new(
        "KnockbackRight",
        static (held, _) =>
            SamusPoseInputRules.MatchKnockbackRight(held));

    /// <summary>
    /// Mirrors held into the right-facing knockback rule and mirrors its result back.
    /// </summary>
    internal static SamusPoseInputList KnockbackLeft { get; } = new(
        "KnockbackLeft",
        static (held, _) =>
            SamusPoseInputRules
                .MatchKnockbackRight(SamusPoseInputs.MirrorButtons(held))
                .Mirrored());

    /// <summary>
    /// Passes two poses for this side, the unmorphing transition and the spring ball jump, with the
    /// raw buttons. There is no mirroring.
    /// </summary>
    internal static SamusPoseInputList SpringBallGroundRight { get; } = new(
        "SpringBallGroundRight",
        static (held, newlyPressed) => SamusPoseInputRules.MatchSpringBallGround(
            SamusPoseId.UnmorphingTransitionRightPose,
            SamusPoseId.SpringBallJumpRightPose,
            held,
            newlyPressed));

    /// <summary>
    /// Differs from the right list only in the two left-facing pose ids.
    /// </summary>
    internal static SamusPoseInputList SpringBallGroundLeft { get; } = new(
        "SpringBallGroundLeft",
        static (held, newlyPressed) => SamusPoseInputRules.MatchSpringBallGround(
            SamusPoseId.UnmorphingTransitionLeftPose,
            SamusPoseId.SpringBallJumpLeftPose,
            held,
            newlyPressed));

    /// <summary>
    /// Uses both button sets, unlike plain falling.
    /// </summary>
    internal static SamusPoseInputList SpringBallFallingRight { get; } = new(
        "SpringBallFallingRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchSpringBallFallingRight(held, newlyPressed));

    /// <summary>
    /// Mirrors both sets into MatchSpringBallFallingRight and mirrors the result back.
    /// </summary>
    internal static SamusPoseInputList SpringBallFallingLeft { get; } = new(
        "SpringBallFallingLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchSpringBallFallingRight(
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Direction is given as a GameplayAction, as in the damage boost lists, and the buttons are
    /// passed raw.
    /// </summary>
    internal static SamusPoseInputList SpringBallJumpRight { get; } = new(
        "SpringBallJumpRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchSpringBallJump(
                GameplayAction.Right,
                held,
                newlyPressed));

    /// <summary>
    /// Identical to the right list except for GameplayAction.Left.
    /// </summary>
    internal static SamusPoseInputList SpringBallJumpLeft { get; } = new(
        "SpringBallJumpLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchSpringBallJump(
                GameplayAction.Left,
                held,
                newlyPressed));

    /// <summary>
    /// Uses both held and newlyPressed.
    /// </summary>
    internal static SamusPoseInputList WallJumpRight { get; } = new(
        "WallJumpRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchWallJumpRight(held, newlyPressed));

    /// <summary>
    /// Mirrors both sets and reuses the right-facing wall jump rule.
    /// </summary>
    internal static SamusPoseInputList WallJumpLeft { get; } = new(
        "WallJumpLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchWallJumpRight(
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Uses both button sets, unmirrored.
    /// </summary>
    internal static SamusPoseInputList RanIntoWallRight { get; } = new(
        "RanIntoWallRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchRanIntoWallRight(held, newlyPressed));

    /// <summary>
    /// Mirror-in, mirror-out reuse of MatchRanIntoWallRight.
    /// </summary>
    internal static SamusPoseInputList RanIntoWallLeft { get; } = new(
        "RanIntoWallLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchRanIntoWallRight(
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Reads held buttons only.
    /// </summary>
    internal static SamusPoseInputList NormalJumpGunExtendedRight { get; } = new(
        "NormalJumpGunExtendedRight",
        static (held, _) =>
            SamusPoseInputRules.MatchNormalJumpGunExtendedRight(held));

    /// <summary>
    /// Mirrors held into the right-facing gun-extended jump rule.
    /// </summary>
    internal static SamusPoseInputList NormalJumpGunExtendedLeft { get; } = new(
        "NormalJumpGunExtendedLeft",
        static (held, _) =>
            SamusPoseInputRules
                .MatchNormalJumpGunExtendedRight(SamusPoseInputs.MirrorButtons(held))
                .Mirrored());

    /// <summary>
    /// Uses both button sets.
    /// </summary>
    internal static SamusPoseInputList NormalJumpAimDownRight { get; } = new(
        "NormalJumpAimDownRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchNormalJumpAimDownRight(held, newlyPressed));

    /// <summary>
    /// Evaluates the mirrored buttons with MatchNormalJumpAimDownLeftOfRight, not the
    /// MatchNormalJumpAimDownRight used by the right list, then passes the result through
    /// Mirrored().
    /// </summary>
    internal static SamusPoseInputList NormalJumpAimDownLeft { get; } = new(
        "NormalJumpAimDownLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchNormalJumpAimDownLeftOfRight(
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Reads held buttons only.
    /// </summary>
    internal static SamusPoseInputList UnmorphingTransitionRight { get; } = new(
        "UnmorphingTransitionRight",
        static (held, _) =>
            SamusPoseInputRules.MatchUnmorphingTransitionRight(held));

    /// <summary>
    /// Mirrors held into the right-facing unmorphing rule and mirrors the outcome.
    /// </summary>
    internal static SamusPoseInputList UnmorphingTransitionLeft { get; } = new(
        "UnmorphingTransitionLeft",
        static (held, _) =>
            SamusPoseInputRules
                .MatchUnmorphingTransitionRight(SamusPoseInputs.MirrorButtons(held))
                .Mirrored());

    /// <summary>
    /// Turning right to left is the base rule, and the opposite turn reuses it through mirroring.
    /// </summary>
    internal static SamusPoseInputList TurningRightToLeft { get; } = new(
        "TurningRightToLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchTurningRightToLeft(held, newlyPressed));

    /// <summary>
    /// A left-to-right turn is treated as a mirrored right-to-left turn. Both sets are mirrored and
    /// the result passes through Mirrored().
    /// </summary>
    internal static SamusPoseInputList TurningLeftToRight { get; } = new(
        "TurningLeftToRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchTurningRightToLeft(
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Aimed turns share MatchAimedTurningRightToLeft and are told apart by a right-to-left pose
    /// id.
    /// </summary>
    internal static SamusPoseInputList TurningRightToLeftAimUp { get; } = new(
        "TurningRightToLeftAimUp",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchAimedTurningRightToLeft(
                SamusPoseId.TurningRightToLeftAimUpPose,
                held,
                newlyPressed));

    /// <summary>
    /// Passes the same right-to-left aim-up pose as the right list, relying on mirrored input and
    /// Mirrored() for the opposite direction.
    /// </summary>
    internal static SamusPoseInputList TurningLeftToRightAimUp { get; } = new(
        "TurningLeftToRightAimUp",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchAimedTurningRightToLeft(
                    SamusPoseId.TurningRightToLeftAimUpPose,
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Same shared aimed-turn rule, keyed by the diagonal-down pose.
    /// </summary>
    internal static SamusPoseInputList TurningRightToLeftAimDiagonalDown { get; } = new(
        "TurningRightToLeftAimDiagonalDown",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchAimedTurningRightToLeft(
                SamusPoseId.TurningRightToLeftAimDiagonalDownPose,
                held,
                newlyPressed));

    /// <summary>
    /// Mirrors both sets with the right-to-left diagonal-down pose, as the aim-up left-to-right
    /// list does.
    /// </summary>
    internal static SamusPoseInputList TurningLeftToRightAimDiagonalDown { get; } = new(
        "TurningLeftToRightAimDiagonalDown",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchAimedTurningRightToLeft(
                    SamusPoseId.TurningRightToLeftAimDiagonalDownPose,
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Reads held buttons only.
    /// </summary>
    internal static SamusPoseInputList ShinesparkWindupRight { get; } = new(
        "ShinesparkWindupRight",
        static (held, _) =>
            SamusPoseInputRules.MatchShinesparkWindupRight(held));

    /// <summary>
    /// Mirrors held into the right-facing windup rule and mirrors the result back.
    /// </summary>
    internal static SamusPoseInputList ShinesparkWindupLeft { get; } = new(
        "ShinesparkWindupLeft",
        static (held, _) =>
            SamusPoseInputRules
                .MatchShinesparkWindupRight(SamusPoseInputs.MirrorButtons(held))
                .Mirrored());

    /// <summary>
    /// Uses both button sets.
    /// </summary>
    internal static SamusPoseInputList FallingAimDownRight { get; } = new(
        "FallingAimDownRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchFallingAimDownRight(held, newlyPressed));

    /// <summary>
    /// Mirrors both sets into MatchFallingAimDownRight.
    /// </summary>
    internal static SamusPoseInputList FallingAimDownLeft { get; } = new(
        "FallingAimDownLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchFallingAimDownRight(
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Among all the lists, this is the only one that discards held and reads newlyPressed alone.
    /// It calls a left rule directly with no mirroring.
    /// </summary>
    internal static SamusPoseInputList DraygonHeldBallLeft { get; } = new(
        "DraygonHeldBallLeft",
        static (_, newlyPressed) =>
            SamusPoseInputRules.MatchDraygonHeldBallLeft(newlyPressed));

    /// <summary>
    /// Declared before its right counterpart but derived from it by mirroring held and the result.
    /// Declaration order is irrelevant, because no initializer reads another list.
    /// </summary>
    internal static SamusPoseInputList DraygonGrabbedLeft { get; } = new(
        "DraygonGrabbedLeft",
        static (held, _) =>
            SamusPoseInputRules
                .MatchDraygonGrabbedRight(SamusPoseInputs.MirrorButtons(held))
                .Mirrored());

    /// <summary>
    /// Reads held buttons only.
    /// </summary>
    internal static SamusPoseInputList DraygonGrabbedRight { get; } = new(
        "DraygonGrabbedRight",
        static (held, _) =>
            SamusPoseInputRules.MatchDraygonGrabbedRight(held));

    /// <summary>
    /// Uses both held and newlyPressed.
    /// </summary>
    internal static SamusPoseInputList MovingRightGunExtended { get; } = new(
        "MovingRightGunExtended",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchMovingRightGunExtended(held, newlyPressed));

    /// <summary>
    /// Mirrors both sets into the right-facing gun-extended movement rule.
    /// </summary>
    internal static SamusPoseInputList MovingLeftGunExtended { get; } = new(
        "MovingLeftGunExtended",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchMovingRightGunExtended(
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Reads held buttons only.
    /// </summary>
    internal static SamusPoseInputList FallingGunExtendedRight { get; } = new(
        "FallingGunExtendedRight",
        static (held, _) =>
            SamusPoseInputRules.MatchFallingGunExtendedRight(held));

    /// <summary>
    /// Mirrors held and reuses the right-facing rule.
    /// </summary>
    internal static SamusPoseInputList FallingGunExtendedLeft { get; } = new(
        "FallingGunExtendedLeft",
        static (held, _) =>
            SamusPoseInputRules
                .MatchFallingGunExtendedRight(SamusPoseInputs.MirrorButtons(held))
                .Mirrored());

    /// <summary>
    /// Reuses MatchMoonwalkTurnToSpinJumpRight through mirror-in, mirror-out, although the plain
    /// moonwalk lists have separate per-direction rules.
    /// </summary>
    internal static SamusPoseInputList MoonwalkTurnToSpinJumpLeft { get; } = new(
        "MoonwalkTurnToSpinJumpLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchMoonwalkTurnToSpinJumpRight(
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Calls the base rule with raw buttons.
    /// </summary>
    internal static SamusPoseInputList MoonwalkTurnToSpinJumpRight { get; } = new(
        "MoonwalkTurnToSpinJumpRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchMoonwalkTurnToSpinJumpRight(
                held,
                newlyPressed));

    /// <summary>
    /// Aimed moonwalk turns share one rule keyed by a right-facing aim-up or aim-down pose. The
    /// left lists mirror both sets in and mirror the result out.
    /// </summary>
    internal static SamusPoseInputList MoonwalkTurnToSpinJumpAimUpLeft { get; } = new(
        "MoonwalkTurnToSpinJumpAimUpLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchMoonwalkTurnToSpinJumpAimedRight(
                    SamusPoseId.MoonwalkTurnToSpinJumpAimUpRightPose,
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Raw buttons with the right-facing aim-up pose.
    /// </summary>
    internal static SamusPoseInputList MoonwalkTurnToSpinJumpAimUpRight { get; } = new(
        "MoonwalkTurnToSpinJumpAimUpRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchMoonwalkTurnToSpinJumpAimedRight(
                SamusPoseId.MoonwalkTurnToSpinJumpAimUpRightPose,
                held,
                newlyPressed));

    /// <summary>
    /// Passes the right-facing aim-down pose with mirrored buttons, then mirrors the result.
    /// </summary>
    internal static SamusPoseInputList MoonwalkTurnToSpinJumpAimDownLeft { get; } = new(
        "MoonwalkTurnToSpinJumpAimDownLeft",
        static (held, newlyPressed) =>
            SamusPoseInputRules
                .MatchMoonwalkTurnToSpinJumpAimedRight(
                    SamusPoseId.MoonwalkTurnToSpinJumpAimDownRightPose,
                    SamusPoseInputs.MirrorButtons(held),
                    SamusPoseInputs.MirrorButtons(newlyPressed))
                .Mirrored());

    /// <summary>
    /// Raw buttons with the right-facing aim-down pose, the same pose the left list passes.
    /// </summary>
    internal static SamusPoseInputList MoonwalkTurnToSpinJumpAimDownRight { get; } = new(
        "MoonwalkTurnToSpinJumpAimDownRight",
        static (held, newlyPressed) =>
            SamusPoseInputRules.MatchMoonwalkTurnToSpinJumpAimedRight(
                SamusPoseId.MoonwalkTurnToSpinJumpAimDownRightPose,
                held,
                newlyPressed));
}
