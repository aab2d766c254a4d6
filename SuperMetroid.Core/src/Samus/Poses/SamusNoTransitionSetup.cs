/*
 * Holds a set of named, reusable setups that run when a pose ends without transitioning to another
 * pose. Each static property builds one instance around a delegate that forwards to a matching
 * responder on SamusPoseSetupSteps, passing along just the arguments that responder takes. Apply
 * hands its five arguments to that delegate unchanged. Most delegates call static responders.
 * ReleaseDamageBoost and StopMoonwalk call instance methods on the owner argument instead. The
 * stored name serves as the text form, so logs and graphs show the property's name.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Implementation shared by every <see cref="SamusPoseSpec.NoTransitionSetup"/> definition.</summary>
[StateGraph("SuperMetroid.Core.Samus.Poses.SamusNoTransitionSetup")]
internal sealed partial class SamusNoTransitionSetup : IStateGraphNode
{
  /// <summary>
  /// Set from nameof at each property, so it always equals the property's own identifier.
  /// </summary>
  private readonly string _name;
  /// <summary>
  /// Parameters in order are the owner, the control frame, Samus's state, the source pose and an
  /// optional fallback pose; each lambda discards the ones its responder doesn't take.
  /// </summary>
  private readonly Action<SamusPoseSetupSteps, SamusControlFrame, SamusState, SamusPoseId, SamusPoseId?> _run;

  /// <summary>
  /// Its body is empty, so Samus's state is left exactly as it was and any current velocity carries
  /// on.
  /// </summary>
  internal static SamusNoTransitionSetup KeepsMomentum { get; } =
    new(nameof(KeepsMomentum), static (_, _, _, _, _) => { });

  internal static SamusNoTransitionSetup StopKnockback { get; } = new(
    nameof(StopKnockback),
    static (_, _, samus, source, fallback) => SamusPoseSetupSteps.RespondStopKnockback(samus, source, fallback)
  );

  /// <summary>
  /// This calls an instance method, so Apply needs a non-null owner here; a null owner throws
  /// NullReferenceException, whereas the static-call setups ignore the owner.
  /// </summary>
  internal static SamusNoTransitionSetup ReleaseDamageBoost { get; } = new(
    nameof(ReleaseDamageBoost),
    static (owner, _, samus, source, fallback) => owner.RespondReleaseDamageBoost(samus, source, fallback)
  );

  internal static SamusNoTransitionSetup ReturnToNeutralDraygonHold { get; } = new(
    nameof(ReturnToNeutralDraygonHold),
    static (_, _, samus, _, fallback) => SamusPoseSetupSteps.RespondReturnToNeutralDraygonHold(samus, fallback)
  );

  internal static SamusNoTransitionSetup SpinFromWallJump { get; } = new(
    nameof(SpinFromWallJump),
    static (_, _, samus, _, fallback) => SamusPoseSetupSteps.RespondSpinFromWallJump(samus, fallback)
  );

  internal static SamusNoTransitionSetup DecelerateFallingBall { get; } = new(
    nameof(DecelerateFallingBall),
    static (_, frame, samus, source, fallback) =>
      SamusPoseSetupSteps.RespondDecelerateFallingBall(frame, samus, source, fallback)
  );

  internal static SamusNoTransitionSetup StopBall { get; } = new(
    nameof(StopBall),
    static (_, _, samus, source, fallback) => SamusPoseSetupSteps.RespondStopBall(samus, source, fallback)
  );

  internal static SamusNoTransitionSetup StopRollingBall { get; } = new(
    nameof(StopRollingBall),
    static (_, _, samus, _, fallback) => SamusPoseSetupSteps.RespondStopRollingBall(samus, fallback)
  );

  internal static SamusNoTransitionSetup StopRunning { get; } = new(
    nameof(StopRunning),
    static (_, _, samus, source, fallback) => SamusPoseSetupSteps.RespondStopRunning(samus, source, fallback)
  );

  internal static SamusNoTransitionSetup StopAimedRunning { get; } = new(
    nameof(StopAimedRunning),
    static (_, _, samus, source, fallback) => SamusPoseSetupSteps.RespondStopAimedRunning(samus, source, fallback)
  );

  /// <summary>
  /// Like ReleaseDamageBoost, this calls through the owner instance rather than a static method,
  /// and it does not pass the source pose.
  /// </summary>
  internal static SamusNoTransitionSetup StopMoonwalk { get; } = new(
    nameof(StopMoonwalk),
    static (owner, _, samus, _, fallback) => owner.RespondStopMoonwalk(samus, fallback)
  );

  internal static SamusNoTransitionSetup LowerGroundedAim { get; } = new(
    nameof(LowerGroundedAim),
    static (_, _, samus, _, fallback) => SamusPoseSetupSteps.RespondLowerGroundedAim(samus, fallback)
  );

  internal static SamusNoTransitionSetup AbandonAimedCrouchingTurn { get; } = new(
    nameof(AbandonAimedCrouchingTurn),
    static (_, frame, samus, source, fallback) =>
      SamusPoseSetupSteps.RespondAbandonAimedCrouchingTurn(frame, samus, source, fallback)
  );

  /// <summary>
  /// This is the one setup that drops the fallback pose and passes the frame and source pose
  /// instead.
  /// </summary>
  internal static SamusNoTransitionSetup StopTurn { get; } = new(
    nameof(StopTurn),
    static (_, frame, samus, source, _) => SamusPoseSetupSteps.RespondStopTurn(frame, samus, source)
  );

  internal static SamusNoTransitionSetup ContinueNormalJump { get; } = new(
    nameof(ContinueNormalJump),
    static (_, frame, samus, _, fallback) => SamusPoseSetupSteps.RespondContinueNormalJump(frame, samus, fallback)
  );

  internal static SamusNoTransitionSetup LowerAerialAim { get; } = new(
    nameof(LowerAerialAim),
    static (_, _, samus, _, fallback) => SamusPoseSetupSteps.RespondLowerAerialAim(samus, fallback)
  );

  /// <summary>
  /// Private, so instances come only from the properties in this class, and each one is shared by
  /// every pose that uses it.
  /// </summary>
  private SamusNoTransitionSetup(
    string name,
    Action<SamusPoseSetupSteps, SamusControlFrame, SamusState, SamusPoseId, SamusPoseId?> run
  )
  {
    _name = name;
    _run = run;
  }

  /// <summary>
  /// The caller supplies every argument, even those the chosen setup ignores; nothing is checked
  /// before the delegate runs.
  /// </summary>
  internal void Apply(
    SamusPoseSetupSteps owner,
    SamusControlFrame frame,
    SamusState samus,
    SamusPoseId source,
    SamusPoseId? fallback
  ) => _run(owner, frame, samus, source, fallback);

  /// <summary>
  /// Returns the property name, for example "StopBall" for StopBall.
  /// </summary>
  public override string ToString() => _name;
}
