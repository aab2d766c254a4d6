/*
 * Names each way Samus can move from one pose to another as a singleton object, and forwards each
 * one to a setup step on SamusPoseSetupSteps. Each static instance holds a delegate that receives
 * the owning steps object, the control frame, Samus's state, the target pose and the terrain. A
 * caller picks an instance and calls Apply, which runs the delegate. Some delegates call instance
 * methods through the owner argument, while others call static steps and ignore the owner. None of
 * these delegates read the frame argument.
 */
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus.Poses;

// Small named pose-transition shims that forward to SamusPoseSetupSteps.
public sealed partial class SamusPoseTransitionSetup : IStateGraphNode
{
    /// <summary>
    /// Does nothing, so applying this transition leaves Samus's state exactly as it was.
    /// </summary>
    internal static SamusPoseTransitionSetup KeepPose { get; } = new(
        nameof(KeepPose),
        (_, _, _, _, _) => { });

    /// <summary>
    /// Calls an instance method on the owner, so Apply must receive a real SamusPoseSetupSteps
    /// here; delegates that call static steps discard the owner.
    /// </summary>
    internal static SamusPoseTransitionSetup StartJump { get; } = new(
        nameof(StartJump),
        (owner, _, samus, targetPose, _) => owner.SetUpStartJump(samus, targetPose));

    /// <summary>
    /// Terrain is passed through only to steps that take it, such as this crouch jump; the other
    /// delegates drop it with a discard.
    /// </summary>
    internal static SamusPoseTransitionSetup JumpFromCrouch { get; } = new(
        nameof(JumpFromCrouch),
        (owner, _, samus, targetPose, terrain) => owner.SetUpJumpFromCrouch(samus, targetPose, terrain));

    /// <summary>
    /// Calls a static step, so the owner passed to Apply plays no part in this transition.
    /// </summary>
    internal static SamusPoseTransitionSetup StartDamageBoost { get; } = new(
        nameof(StartDamageBoost),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpStartDamageBoost(samus, targetPose));

    internal static SamusPoseTransitionSetup JumpFromDamageBoost { get; } = new(
        nameof(JumpFromDamageBoost),
        (owner, _, samus, targetPose, _) => owner.SetUpJumpFromDamageBoost(samus, targetPose));

    internal static SamusPoseTransitionSetup StartMoonwalkTurnToSpinJump { get; } = new(
        nameof(StartMoonwalkTurnToSpinJump),
        (_, _, samus, _, _) => SamusPoseSetupSteps.SetUpStartMoonwalkTurnToSpinJump(samus));

    internal static SamusPoseTransitionSetup ChangeMoonwalkPose { get; } = new(
        nameof(ChangeMoonwalkPose),
        (owner, _, samus, targetPose, _) => owner.SetUpChangeMoonwalkPose(samus, targetPose));

    internal static SamusPoseTransitionSetup StartRunning { get; } = new(
        nameof(StartRunning),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpStartRunning(samus, targetPose));

    internal static SamusPoseTransitionSetup ChangeGroundedAim { get; } = new(
        nameof(ChangeGroundedAim),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpChangeGroundedAim(samus, targetPose));

    internal static SamusPoseTransitionSetup TurnOnGround { get; } = new(
        nameof(TurnOnGround),
        (owner, _, samus, targetPose, _) => owner.SetUpTurnOnGround(samus, targetPose));

    internal static SamusPoseTransitionSetup CrouchOrStand { get; } = new(
        nameof(CrouchOrStand),
        (owner, _, samus, targetPose, terrain) => owner.SetUpCrouchOrStand(samus, targetPose, terrain));

    internal static SamusPoseTransitionSetup StandFromCrouch { get; } = new(
        nameof(StandFromCrouch),
        (owner, _, samus, targetPose, terrain) => owner.SetUpStandFromCrouch(samus, targetPose, terrain));

    internal static SamusPoseTransitionSetup MorphOrUnmorph { get; } = new(
        nameof(MorphOrUnmorph),
        (owner, _, samus, targetPose, terrain) => owner.SetUpMorphOrUnmorph(samus, targetPose, terrain));

    internal static SamusPoseTransitionSetup ChangeBallPose { get; } = new(
        nameof(ChangeBallPose),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpChangeBallPose(samus, targetPose));

    internal static SamusPoseTransitionSetup JumpSpringBall { get; } = new(
        nameof(JumpSpringBall),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpJumpSpringBall(samus, targetPose));

    internal static SamusPoseTransitionSetup FallFromUnmorph { get; } = new(
        nameof(FallFromUnmorph),
        (owner, _, samus, targetPose, terrain) => owner.SetUpFallFromUnmorph(samus, targetPose, terrain));

    /// <summary>
    /// Passes no target pose, so turning in the air works from Samus's state and the terrain alone,
    /// whatever pose the caller targets.
    /// </summary>
    internal static SamusPoseTransitionSetup TurnInAir { get; } = new(
        nameof(TurnInAir),
        (owner, _, samus, _, terrain) => owner.SetUpTurnInAir(samus, terrain));

    internal static SamusPoseTransitionSetup ChangeSpinDirection { get; } = new(
        nameof(ChangeSpinDirection),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpChangeSpinDirection(samus, targetPose));

    internal static SamusPoseTransitionSetup AimFromSpin { get; } = new(
        nameof(AimFromSpin),
        (owner, _, samus, targetPose, terrain) => owner.SetUpAimFromSpin(samus, targetPose, terrain));

    internal static SamusPoseTransitionSetup ChangeAerialAim { get; } = new(
        nameof(ChangeAerialAim),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpChangeAerialAim(samus, targetPose));

    internal static SamusPoseTransitionSetup ChangeCompactAerialPose { get; } = new(
        nameof(ChangeCompactAerialPose),
        (owner, _, samus, targetPose, terrain) => owner.SetUpChangeCompactAerialPose(samus, targetPose, terrain));

    /// <summary>
    /// The three shinespark aims share one static step and differ only in the fixed launch
    /// direction each passes: Horizontal here, then Vertical and Diagonal below.
    /// </summary>
    internal static SamusPoseTransitionSetup AimShinesparkHorizontal { get; } = new(
        nameof(AimShinesparkHorizontal),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpAimShinespark(
            samus, targetPose, ShinesparkLaunchDirection.Horizontal));

    internal static SamusPoseTransitionSetup AimShinesparkVertical { get; } = new(
        nameof(AimShinesparkVertical),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpAimShinespark(
            samus, targetPose, ShinesparkLaunchDirection.Vertical));

    internal static SamusPoseTransitionSetup AimShinesparkDiagonal { get; } = new(
        nameof(AimShinesparkDiagonal),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpAimShinespark(
            samus, targetPose, ShinesparkLaunchDirection.Diagonal));

    internal static SamusPoseTransitionSetup ChangeDraygonGrabbedPose { get; } = new(
        nameof(ChangeDraygonGrabbedPose),
        (_, _, samus, targetPose, _) => SamusPoseSetupSteps.SetUpChangeDraygonGrabbedPose(samus, targetPose));

    /// <summary>
    /// Standing up from the hold also needs terrain and the owner, unlike the grabbed-pose change
    /// just above, which uses a static step.
    /// </summary>
    internal static SamusPoseTransitionSetup StandUpFromDraygonHold { get; } = new(
        nameof(StandUpFromDraygonHold),
        (owner, _, samus, targetPose, terrain) => owner.SetUpStandUpFromDraygonHold(samus, targetPose, terrain));

    /// <summary>
    /// Set from nameof at each instance, so the text always matches the property name; ToString
    /// returns it.
    /// </summary>
    private readonly string _name;
    /// <summary>
    /// The parameter order here must match the order Apply passes its arguments in, and every
    /// lambda above relies on that order.
    /// </summary>
    private readonly Action<SamusPoseSetupSteps, SamusControlFrame, SamusState, SamusPoseId, SamusTerrain> _run;

    /// <summary>
    /// Private, so new transitions can only be defined inside this class, as static instances like
    /// those above.
    /// </summary>
    private SamusPoseTransitionSetup(string name, Action<SamusPoseSetupSteps, SamusControlFrame, SamusState, SamusPoseId, SamusTerrain> run)
    {
        _name = name;
        _run = run;
    }

    /// <summary>
    /// Runs the stored delegate with every argument as given; which arguments are used depends on
    /// the chosen instance.
    /// </summary>
    internal void Apply(SamusPoseSetupSteps owner, SamusControlFrame frame, SamusState samus, SamusPoseId targetPose, SamusTerrain terrain)
        => _run(owner, frame, samus, targetPose, terrain);

    /// <summary>
    /// Returns the transition's name, so logs and debugger views show names such as StartJump
    /// rather than the type name.
    /// </summary>
    public override string ToString() => _name;
}
