/*
 * Runs one station through a single use: a touch sets the touch-accepted phase, and the next
 * update either releases Samus at once or enters the in-use phase and starts the arm animation. As
 * the arm plays, its cues fire the reward and then the disengage sound. The reward either refills
 * Samus or marks the area map acquired, and then switches the station's own animation to its
 * completed form. When the arm stops, the station goes back to idle, or waits for a map unpause if
 * the reward does not release input at activation and Samus is still locked.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;
/// <summary>One generic access station. Rules carry station, arm, and reward data.</summary>
internal sealed partial class AccessStationObject : RoomObjectBehaviour, IStateGraphNode
{
  private readonly AnimationPlayer<StationAnimation, StationDraw, NoAnimationCue> _animation;
  private readonly AnimationPlayer<StationAccessSegment, StationAccessPose, StationAccessCue> _arm;
  /// <summary>
  /// Built on first use by the cue-table property; it maps each arm cue to the action run when the
  /// arm reaches that cue.
  /// </summary>
  private IdentityTable<StationAccessCue, Action<RoomObjectStepContext, IRoomSamus>>? _reachAccessMoments;

  public AccessStationObject(
    StationAccessRule rule,
    AreaId area,
    StationAnimation animation)
  {
    Rule = Ensure.NotNull(rule);
    Area = area;
    ShownAnimation = animation;
    _animation = AnimationPlayer<StationAnimation, StationDraw, NoAnimationCue>.Starting(
      StationAnimationDefinitions.Segments,
      StationAnimationDefinitions.Animations[animation]);
    _arm = AnimationPlayer<StationAccessSegment, StationAccessPose, StationAccessCue>.Starting(
      StationAccessTimingDefinitions.Segments,
      StationAccessTimingDefinitions.Use);
    OperationPhase = StationOperationPhase.Idle;
  }
  internal StationAccessRule Rule { get; }
  public AreaId Area { get; }
  internal StationAnimation ShownAnimation { get; set; }
  /// <summary>
  /// Falls back to the base animation when the rule has no acquired variant.
  /// </summary>
  internal StationAnimation CompletedAnimation => Rule.AcquiredAnimation ?? Rule.Animation;
  internal StationOperationPhase OperationPhase { get; set; }
  /// <summary>
  /// A touch is accepted while idle, and also while an earlier touch is still waiting for the next
  /// update, so a second touch replaces the stored block and access.
  /// </summary>
  internal bool AcceptsTouch => OperationPhase == StationOperationPhase.Idle || OperationPhase is StationOperationPhase.TouchAccepted;
  internal void Trigger(Position16<RoomBlocks> accessBlock, StationAccess access)
  {
    OperationPhase = new StationOperationPhase.TouchAccepted(new StationAccessUse(accessBlock, access));
  }
  internal void ResumeAfterMapUnpause()
  {
    // Only the waiting phase is cleared; a call in any other phase does nothing.
    if (OperationPhase == StationOperationPhase.AwaitingMapUnpause)
    {
      OperationPhase = StationOperationPhase.Idle;
    }
  }
  internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
  {
    Ensure.NotNull(place);
    IRoomSamus samus = context.RoomObjects.Stations.Samus;
    // Set when the station enters the in-use phase, so the arm is not also stepped in that same
    // update.
    bool stepped = false;
    if (OperationPhase is StationOperationPhase.TouchAccepted accepted)
    {
      StationAccessUse use = accepted.Use;
      // A refill station whose refill is already full unlocks Samus and goes idle without the
      // sound or the arm.
      if (Rule.Reward is StationReward.Refills refills &&
        StationRefills.IsFull(refills.Refill, samus))
      {
        samus.Control.Unlock();
        OperationPhase = StationOperationPhase.Idle;
      }
      else
      {
        OperationPhase = new StationOperationPhase.InUse(use);
        stepped = true;
        context.QueueSound(
          EnemySound.StationEngaged,
          SoundRequestPriority.Normal);
        DrawAccess(
          context,
          use,
          _arm.Show(StationAccessTimingDefinitions.Use));
      }
    }
    if (!stepped && OperationPhase is StationOperationPhase.InUse inUse)
    {
      StepAccess(context, samus, inUse.Use);
    }
    // The station animation steps in every phase, and a draw is issued only when the step yields a
    // new frame.
    StationDraw? frame = _animation.StepToNewFrame();
    if (frame is StationDraw changed)
    {
      context.Draw(place, StationObjectDraws.Family, changed);
    }
  }
  private void StepAccess(
    RoomObjectStepContext context,
    IRoomSamus samus,
    StationAccessUse use)
  {
    // Each cue the arm reaches during this step runs its action from the cue table.
    StationAccessPose? frame = _arm.StepToNewFrame(cue => ReachAccessMoment(cue, context, samus));
    if (frame is StationAccessPose changed)
    {
      DrawAccess(context, use, changed);
      return;
    }
    // With no new pose and the arm still running, the phase stays in use.
    if (!_arm.HasStopped)
    {
      return;
    }
    // A reward that keeps input locked past activation, with input still locked, ends in the
    // waiting phase, which only ResumeAfterMapUnpause clears; any other case ends idle.
    OperationPhase = !Rule.Reward.ReleasesAtActivation && samus.Control.InputLocked ?
      StationOperationPhase.AwaitingMapUnpause :
      StationOperationPhase.Idle;
  }
  private IdentityTable<StationAccessCue, Action<RoomObjectStepContext, IRoomSamus>> ReachAccessMomentForStationAccessCue =>
    _reachAccessMoments ??= new(new Dictionary<StationAccessCue, Action<RoomObjectStepContext, IRoomSamus>>
    {
      [StationAccessCue.Activates] = (context, samus) =>
      {
        Activate(context.RoomObjects.Stations, samus, context.Outcome);
        if (Rule.Reward.ReleasesAtActivation)
        {
          samus.Control.Unlock();
        }
      },
      [StationAccessCue.Disengages] = (context, _) => context.QueueSound(
        EnemySound.StationDisengaged,
        SoundRequestPriority.Normal),
    });
  private void ReachAccessMoment(
    StationAccessCue cue,
    RoomObjectStepContext context,
    IRoomSamus samus)
  {
    // The table holds actions only for the Activates and Disengages cues.
    ReachAccessMomentForStationAccessCue[cue].Invoke(context, samus);
  }
  private void Activate(StationObjects stations, IRoomSamus samus, RoomObjectStepOutcome outcome)
  {
    if (Rule.Reward is StationReward.Refills refills)
    {
      StationRefills.Fill(refills.Refill, samus);
    }
    else
    {
      // Any reward that is not a refill marks the station's area map as acquired.
      stations.System.SetAreaMapAcquired(Area);
    }
    ShownAnimation = CompletedAnimation;
    _animation.Start(StationAnimationDefinitions.Animations[ShownAnimation]);
    // Reports completion with the rule's message after the reward is given and the completed
    // animation has started.
    outcome.StationActed(new StationCompleted(Rule.CompletedMessage));
  }
  private static void DrawAccess(
    RoomObjectStepContext context,
    StationAccessUse use,
    StationAccessPose pose)
  {
    // The arm definition is chosen by the access stored in the use; only the extended pose draws
    // the extended form, and every other pose draws the retracted form.
    StationAccessObjectDefinition definition = StationAccessObjectDefinitions.Arms[use.Access];
    StationObjectDraws.Family.Draw(
      context.Level,
      use.Block,
      context.RoomObjects.Drawing,
      pose == StationAccessPose.Extended ? definition.Extended : definition.Retracted);
  }
}
