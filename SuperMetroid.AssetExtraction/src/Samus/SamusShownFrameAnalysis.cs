using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Which animation frames keep a picture of a pose left on screen from one input frame to the next.
/// </summary>
/// <remarks>
/// Three rules decide it.
/// <list type="number">
/// <item>
/// The frames a pose is entered at are shown, where its animation draws a picture there.
/// </item>
/// <item>
/// A shown frame shows the frame the animation advances to: a delay or a hold stays, a repeat, a
/// restart, a low-energy loop or a wall-jump select shows the delays its targets land on, and a
/// transition shows nothing.
/// </item>
/// <item>
/// Frames the game writes to the animation counter outside the animation's own steps are shown as
/// written or after advancing, repeated until nothing new is shown.
/// </item>
/// </list>
/// <see cref="Installed"/> maps every shown frame onto the nearest picture at or before it.
/// </remarks>
internal sealed partial class SamusShownFrameAnalysis
{
    /// <summary>
    /// Every <see cref="SamusMovementType"/>, each once, in numeric order.
    /// </summary>
    private static readonly IReadOnlyList<SamusMovementType> MovementTypeOrder = Ensure.EveryMemberOnce<SamusMovementType>([
        SamusMovementType.Standing,
        SamusMovementType.Running,
        SamusMovementType.NormalJumping,
        SamusMovementType.SpinJumping,
        SamusMovementType.MorphBallGround,
        SamusMovementType.Crouching,
        SamusMovementType.Falling,
        SamusMovementType.GlitchBall,
        SamusMovementType.MorphBallFalling,
        SamusMovementType.GlitchBallKnockback,
        SamusMovementType.Knockback,
        SamusMovementType.CompactAirborne,
        SamusMovementType.TurningOnGround,
        SamusMovementType.PostureTransition,
        SamusMovementType.Moonwalking,
        SamusMovementType.SpringBallGround,
        SamusMovementType.SpringBallInAir,
        SamusMovementType.SpringBallFalling,
        SamusMovementType.WallJumping,
        SamusMovementType.RanIntoWall,
        SamusMovementType.Grappling,
        SamusMovementType.TurningRisingOrAimedCrouched,
        SamusMovementType.TurningWhileFalling,
        SamusMovementType.DamageBoost,
        SamusMovementType.DraygonHeld,
        SamusMovementType.Special,
    ]);

    // Every movement type some pose names, in MovementTypeOrder's order.
    private static readonly SamusMovementType[] InitializedMovementTypes = MovementTypeOrder
        .Where(Enum.GetValues<SamusPoseId>().Select(SamusPoseMetadata.ReadMovementType).ToHashSet().Contains)
        .ToArray();

    // Every pose, each once, in the listed order of the pose keys.
    internal static IReadOnlyList<SamusPoseId> Poses { get; } = Ensure.EveryMemberOnce(
        SamusPoseIdKeys.ListedOrder
    );

    private readonly SamusAnimationLayout layout;

    /// <summary>
    /// Every pose in Poses gets an entry before anything is shown, so lookups by pose never miss.
    /// </summary>
    private readonly Dictionary<SamusPoseId, SortedSet<int>> shown = new();

    // Poses outside the falling family whose animation installs a drained fall; they show the
    // landing frame as well.
    private readonly HashSet<SamusPoseId> fallingWithoutDrain = new();

    /// <summary>
    /// Only frames whose own step is a delay or a hold, taken from what the animations and authored
    /// writes show.
    /// </summary>
    internal readonly Dictionary<SamusPoseId, SortedSet<int>> pictured = new();

    // Where each frame of a pose's own show set maps to in its animation: the nearest picture at
    // or before it.
    private readonly Dictionary<SamusPoseId, SortedDictionary<int, int>> pictureFrames = new();

    internal SamusShownFrameAnalysis(SamusAnimationLayout layout)
    {
        this.layout = Ensure.NotNull(layout);
        // The same queue carries both passes. It is empty when the constructor ends.
        var pending = new Queue<PoseFrame>();

        foreach (var pose in Poses)
        {
            shown.Add(pose, new SortedSet<int>());
        }

        foreach (var pose in Poses)
        {
            foreach (var frame in Starts(pose))
            {
                Show(pose, frame, pending);
            }
        }

        var window = new HashSet<PosePublication>();
        Follow(pending, window, AuthoredPublications);

        // The pictures among the frames shown so far.
        foreach (var pose in Poses)
        {
            // Pictures are fixed here, before any unauthored write is followed. A frame shown only
            // through an unauthored write is therefore never a picture itself and maps to an
            // earlier one.
            pictured.Add(pose, new SortedSet<int>(shown[pose].Where((frame) => IsPicture(pose, frame))));
        }

        // The same window is passed again, so authored entries already published are not redone.
        // They are still re-evaluated, because shown sets can grow and make new authored entries
        // apply.
        Follow(pending, window, (pose) => [.. AuthoredPublications(pose), .. UnauthoredPublications(pose)]);

        foreach (var pose in Poses)
        {
            pictureFrames.Add(
                pose,
                new SortedDictionary<int, int>(shown[pose].ToDictionary((frame) => frame, (frame) => NearestPicture(pose, frame)))
            );
        }
    }

    internal SamusShownFrames Installed()
    {
        return new SamusShownFrames(
            SamusPoseNumbers.RecordedPoses.ToDictionary(
                (pose) => pose,
                IReadOnlyDictionary<SamusAnimationFrame, SamusAnimationFrame> (pose) =>
                {
                    var animation = SamusAnimationDelays.AnimationForPose(pose);
                    // A recorded pose with no entry here maps no frames.
                    return (pictureFrames.TryGetValue(pose, out var mapping) ? mapping : new SortedDictionary<int, int>())
                        .ToDictionary(
                            (pair) => SamusAnimationLayout.FrameAt(animation, pair.Key),
                            (pair) => SamusAnimationLayout.FrameAt(animation, pair.Value)
                        );
                }
            )
        );
    }

    private static int Number(SamusAnimationPlace place) => SamusAnimationLayout.Offset(place);

    private SamusPoseAnimationStep? StepAt(SamusPoseId pose, int frame)
    {
        return layout.Read(SamusAnimationDelays.AnimationForPose(pose), frame)?.Step;
    }

    private void Follow(
        Queue<PoseFrame> pending,
        HashSet<PosePublication> published,
        Func<SamusPoseId, List<SamusPublishedFrame>> publications
    )
    {
        while (true)
        {
            if (pending.TryDequeue(out var current))
            {
                foreach (var next in Next(current.Pose, current.Frame))
                {
                    Show(current.Pose, next, pending);
                }

                continue;
            }

            // pending is drained, so every pose's frames are now in `shown`. Work out what every
            // pose publishes and queue that, then repeat.
            foreach (var pose in Poses)
            {
                foreach (var publication in publications(pose))
                {
                    // Add returns true only for a pair no earlier round has already published,
                    // which is what keeps this finite.
                    if (published.Add(new PosePublication(pose, publication)))
                    {
                        Publish(pose, publication, pending);
                    }
                }
            }

            // An empty queue here means every publication found this round was either already
            // published or showed no new frame, so nothing more can change.
            if (pending.Count <= 0)
            {
                break;
            }
        }
    }

    private void Show(SamusPoseId pose, int frame, Queue<PoseFrame> pending)
    {
        // Add is false for a frame already shown, so each pose and frame pair is queued and
        // advanced at most once. That bounds both passes.
        if (shown[pose].Add(frame))
        {
            pending.Enqueue(new PoseFrame(pose, frame));
        }
    }

    private void Publish(
        SamusPoseId pose,
        SamusPublishedFrame publication,
        Queue<PoseFrame> pending
    )
    {
        // An after-advancing write shows what the counter steps to, not the written frame. An
        // as-written frame is shown even when its own step is not a delay or a hold, and it is
        // then advanced from like any other.
        var drawn = publication.Drawing switch
        {
            PublishedFrameDrawing.AfterAdvancing => Next(pose, publication.Frame),
            // PublishedFrameDrawing.AsWritten
            _ => [publication.Frame],
        };

        foreach (var frame in drawn)
        {
            Show(pose, frame, pending);
        }
    }

    /// <summary>
    /// The last picture a pose's own animation shows at or before <paramref name="frame"/>. A
    /// shown frame before any picture is refused as corrupt data.
    /// </summary>
    private int NearestPicture(SamusPoseId pose, int frame)
    {
        var pictures = pictured[pose];
        // The view includes both ends, so its Max is the nearest picture at or before the frame.
        // For example, pictures {0, 4, 9} map frame 6 to 4 and frame 9 to 9.
        var preceding = pictures.GetViewBetween(int.MinValue, frame);
        if (preceding.Count <= 0)
        {
            // A shown frame with no picture at or before it cannot be mapped, so the whole
            // analysis fails instead of guessing.
            throw new InvalidDataException(
                $"Samus pose {pose} shows animation frame {frame} before any picture its own animation shows."
            );
        }

        return preceding.Max;
    }

    /// <summary>
    /// A frame whose own animation step is a delay or a hold.
    /// </summary>
    private static bool IsPicture(SamusPoseId pose, int frame)
    {
        var step = SamusAnimationLayout.OwnStepAt(SamusAnimationDelays.AnimationForPose(pose), frame);
        return step is SamusAnimationDelay or SamusAnimationHold;
    }

    /// <summary>
    /// The counter moves one past the frame, and the step there decides what is shown.
    /// </summary>
    private int[] Next(SamusPoseId pose, int frame) => Reach(pose, frame + 1, FrameReach.Advancing);

    /// <summary>
    /// The frames shown when the animation counter reaches <paramref name="frame"/>: the frame
    /// itself on a delay, and, while advancing, on a hold; the frames a repeat, a restart, a
    /// low-energy loop or a wall-jump select wraps to; nothing on a transition.
    /// </summary>
    private int[] Reach(SamusPoseId pose, int frame, FrameReach reach)
    {
        var step = StepAt(pose, frame);

        switch (step)
        {
            case SamusAnimationDelay:
                return [frame];
            case null:
                return [];
        }

        // A selection ends after one hop and shows only a delay. A repeat or restart whose target
        // is a hold, another repeat or a transition shows nothing, so chained targets cannot
        // recurse forever.
        if (reach == FrameReach.Selection)
        {
            return [];
        }

        switch (step)
        {
            // A hold keeps the counter where it is, so the frame stays shown.
            case SamusAnimationHold:
                return [frame];
            case SamusAnimationRepeat repeat:
                return Reach(
                    pose,
                    layout.TargetOffset(SamusAnimationDelays.AnimationForPose(pose), frame, repeat.Target),
                    FrameReach.Selection
                );
            case SamusAnimationRestart:
                // A restart lands on frame 0 of the same animation.
                return Reach(pose, 0, FrameReach.Selection);
            // Either the next frame or the restart.
            case SamusAnimationLoopUnlessLowEnergy:
                // Both targets are kept because the analysis has no energy value to choose between
                // them.
                int[] candidates =
                [
                    .. Reach(pose, frame + 1, FrameReach.Selection),
                    .. Reach(pose, 0, FrameReach.Selection),
                ];
                return candidates.ToArray();
            // Any of the three targets.
            case SamusAnimationWallJumpSelect singleFrame:
                return Reach(
                    pose,
                    layout.TargetOffset(SamusAnimationDelays.AnimationForPose(pose), frame, singleFrame.OrdinaryFrame),
                    FrameReach.Selection
                ).Concat(
                    Reach(
                        pose,
                        layout.TargetOffset(
                            SamusAnimationDelays.AnimationForPose(pose),
                            frame,
                            singleFrame.SpaceJumpFrame
                        ),
                        FrameReach.Selection
                    )
                ).Concat(Reach(
                    pose,
                    layout.TargetOffset(
                        SamusAnimationDelays.AnimationForPose(pose),
                        frame,
                        singleFrame.ScrewAttackFrame
                    ),
                    FrameReach.Selection
                )).ToArray();
            case SamusAnimationInstallDrainedFall:
                return InstallDrainedFall(pose, frame);
            case SamusAnimationTransition
            or SamusAnimationTurnTransition
            or SamusAnimationItemTransition
            or SamusAnimationItemAirborneTransition
            or SamusAnimationVerticalSpeedTransition:
                return [];
            default:
                // A step type with no rule fails the analysis rather than quietly showing nothing.
                throw new InvalidDataException($"Samus animation step {step} has no playback.");
        }
    }

    /// <summary>
    /// Notes a pose outside the falling family whose animation installs a drained fall, and
    /// reaches the frame after it.
    /// </summary>
    private int[] InstallDrainedFall(SamusPoseId pose, int frame)
    {
        if (!SamusPoseTraits.IsIn(pose, SamusPoseFamily.DrainedCrouch))
        {
            fallingWithoutDrain.Add(pose);
        }

        // The frame after the install step is reached as a selection, so it is shown only if it is
        // a delay. The set is filled only when a shown frame advances into this step, and it is
        // read by the unauthored pass.
        return Reach(pose, frame + 1, FrameReach.Selection);
    }

    /// <summary>
    /// Frames the game writes to a pose's animation counter outside its animation's own steps.
    /// </summary>
    private List<SamusPublishedFrame> AuthoredPublications(SamusPoseId pose)
    {
        var frames = shown[pose];

        List<SamusPublishedFrame> authored = [];

        // SortedSet.Max is the highest shown frame, so this applies once any shown frame is at or
        // past the first able-to-stand frame.
        if (pose == SamusPoseId.DrainedCrouchingRightPose
            && frames.Max >= Number(SamusDrainedAnimationDefinitions.AbleToStandFirstFrame))
        {
            authored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.AbleToStandFrame),
                PublishedFrameDrawing.AfterAdvancing
            ));
        }

        if (pose == SamusPoseId.DrainedCrouchingRightPose && ShowsUnableToStandFrame(frames))
        {
            authored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.UnableToStandFrame),
                PublishedFrameDrawing.AfterAdvancing
            ));
        }

        // Every falling-family pose gets these four written frames whatever it has shown so far.
        if (SamusPoseTraits.IsIn(pose, SamusPoseFamily.DrainedCrouch))
        {
            authored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.HyperBeamAcquisitionFrame),
                PublishedFrameDrawing.AsWritten
            ));
            authored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.RainbowStopFrame),
                PublishedFrameDrawing.AsWritten
            ));
            authored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.LandingFrame),
                PublishedFrameDrawing.AsWritten
            ));
            authored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.ReleaseCrouchingFrame),
                PublishedFrameDrawing.AsWritten
            ));
        }

        // A spin-jumping pose is rewound on wall contact.
        if (SamusPoseMetadata.ReadMovementType(pose) == SamusMovementType.SpinJumping)
        {
            authored.Add(new SamusPublishedFrame(
                WallContactRewindFrame(pose),
                PublishedFrameDrawing.AfterAdvancing
            ));
        }

        return authored;
    }

    /// <summary>
    /// Frames the game can leave in a pose's animation counter that no authored entry for that
    /// pose names.
    /// </summary>
    private List<SamusPublishedFrame> UnauthoredPublications(SamusPoseId pose)
    {
        var unauthored = new List<SamusPublishedFrame>();

        // That pose already gets this write from its authored list.
        if (pose != SamusPoseId.DrainedCrouchingRightPose
            && UnableToStandMeets(pose)
            && ShowsUnableToStandFrame(shown[pose]))
        {
            unauthored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.UnableToStandFrame),
                PublishedFrameDrawing.AfterAdvancing
            ));
        }

        if (BabyFreezeAndStopMeetFree(pose))
        {
            unauthored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.HyperBeamAcquisitionFrame),
                PublishedFrameDrawing.AsWritten
            ));
            unauthored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.RainbowStopFrame),
                PublishedFrameDrawing.AsWritten
            ));
        }

        if (fallingWithoutDrain.Contains(pose))
        {
            unauthored.Add(new SamusPublishedFrame(
                Number(SamusDrainedAnimationDefinitions.LandingFrame),
                PublishedFrameDrawing.AsWritten
            ));
        }

        // A pose that can hold spin jumping without being a spin-jumping pose itself.
        if (SamusPoseMetadata.ReadMovementType(pose) != SamusMovementType.SpinJumping
            && MovementTypesHeldIn(pose).Contains(SamusMovementType.SpinJumping))
        {
            unauthored.Add(new SamusPublishedFrame(
                WallContactRewindFrame(pose),
                PublishedFrameDrawing.AfterAdvancing
            ));
        }

        return unauthored;
    }

    /// <summary>
    /// Whether any frame of the unable-to-stand range is shown.
    /// </summary>
    private static bool ShowsUnableToStandFrame(SortedSet<int> frames)
    {
        return frames
            .GetViewBetween(Number(SamusDrainedAnimationDefinitions.UnableToStandFirstFrame), Number(SamusDrainedAnimationDefinitions.UnableToStandLastFrame))
            .Count > 0;
    }

    // The screw attack rewind frame for a screw attack pose, the spin jump one otherwise.
    private static int WallContactRewindFrame(SamusPoseId pose)
    {
        // Screw attack poses rewind to their own frame. Every other spin-jumping case uses the
        // spin jump frame.
        return Number(SamusPoseMetadata.IsScrewAttackPose(pose)
            ? SamusWallContactAnimationDefinitions.ScrewAttackRewindFrame
            : SamusWallContactAnimationDefinitions.SpinJumpRewindFrame
        );
    }

    /// <summary>
    /// The movement types a pose can hold: <paramref name="pose"/>'s own, or, for a drained pose,
    /// every movement type some pose names.
    /// </summary>
    private static SamusMovementType[] MovementTypesHeldIn(SamusPoseId pose)
    {
        return SamusPoseMetadata.IsDrainedPose(pose) switch
        {
            false => [SamusPoseMetadata.ReadMovementType(pose)],
            true => InitializedMovementTypes,
        };
    }

    /// <summary>
    /// Whether a pose can be left on the unable-to-stand frame: any pose that is not drained, or a
    /// drained pose facing left outside the falling-while-unable-to-stand family.
    /// </summary>
    private static bool UnableToStandMeets(SamusPoseId pose)
    {
        return !SamusPoseMetadata.IsDrainedPose(pose)
            || (!SamusPoseTraits.IsIn(pose, SamusPoseFamily.DrainedStanding)
                && SamusPoseMetadata.IsFacingLeft(pose));
    }

    /// <summary>
    /// Whether a pose can be left on the baby freeze and stop frames without an authored entry:
    /// any pose outside the falling and dying families.
    /// </summary>
    private static bool BabyFreezeAndStopMeetFree(SamusPoseId pose)
    {
        return !SamusPoseTraits.IsIn(pose, SamusPoseFamily.DrainedCrouch)
            && !SamusPoseTraits.IsIn(pose, SamusPoseFamily.DeathSequence);
    }

    // The frames the game enters the pose's animation at: every initial frame of every pose
    // sharing that animation, kept where the animation draws a picture.
    private static int[] Starts(SamusPoseId pose)
    {
        var animation = SamusAnimationDelays.AnimationForPose(pose);

        // Every pose sharing the animation contributes its entry frames. Entries whose step is not
        // a delay or a hold are dropped, since they draw nothing at entry.
        return Poses.Where((other) => SamusAnimationDelays.AnimationForPose(other) == animation)
            .SelectMany(InitialFrames)
            .Distinct()
            .Order()
            .Where((frame) => IsPicture(pose, frame))
            .ToArray();
    }

    private static IEnumerable<int> InitialFrames(SamusPoseId pose)
    {
        var animation = SamusAnimationDelays.AnimationForPose(pose);
        var dying = SamusPoseTraits.IsIn(pose, SamusPoseFamily.DeathSequence);

        // The pose's own authored start; a dying pose starts at its death sequences instead.
        if (!dying)
        {
            // A dying pose skips its authored start and enters only through the death sequences
            // below.
            yield return SamusAnimationLayout.Offset(animation, animation.Start);
        }

        // Spin-jumping poses and standing poses aimed straight up also enter after the start.
        if (SamusPoseMetadata.IsSpinJumpPose(pose)
            || (SamusPoseMetadata.ReadMovementType(pose) == SamusMovementType.Standing
                && SamusPoseMetadata.ReadAim(pose).AimsStraightUp))
        {
            yield return SamusAnimationLayout.Offset(animation, animation.AfterStart);
        }

        if (SamusPoseTraits.IsIn(pose, SamusPoseFamily.DrainedCrouch))
        {
            yield return Number(SamusDrainedAnimationDefinitions.FallInitialFrame);
            yield return Number(SamusDrainedAnimationDefinitions.PutCrouchingFrame);
        }

        if (SamusPoseTraits.IsIn(pose, SamusPoseFamily.PlainFalling))
        {
            yield return Number(SamusAnimationFrames.FastFallStart);
        }

        // A dying pose starts at the death sequence's initial frame of every movement type.
        if (dying)
        {
            // This includes the death sequence of every movement type that some pose names, not
            // only this pose's own type.
            foreach (var dead in InitializedMovementTypes)
            {
                yield return SamusAnimationLayout.Offset(
                    animation,
                    SamusDeathSequenceFrames.InitialFrame(dead)
                );
            }
        }

        if (SamusPoseTraits.IsIn(pose, SamusPoseFamily.FramesSelectedDirectly))
        {
            // Every frame of the animation.
            for (int frame = 0; frame < SamusAnimationLayout.StepCount(animation); frame++)
            {
                yield return frame;
            }
        }
    }

    private readonly record struct PoseFrame(SamusPoseId Pose, int Frame);

    private readonly record struct PosePublication(SamusPoseId Pose, SamusPublishedFrame Publication);

    /// <summary>
    /// Equality is by value, so the same frame with the same drawing is published at most once per
    /// pose.
    /// </summary>
    private readonly record struct SamusPublishedFrame(int Frame, PublishedFrameDrawing Drawing);

    /// <summary>
    /// Advancing follows every step kind. Selection is used for targets and the frame after an
    /// install, and shows only delays.
    /// </summary>
    private enum FrameReach
    {
        Advancing,
        Selection,
    }

    /// <summary>
    /// AsWritten shows the written frame itself. AfterAdvancing shows what the counter reaches one
    /// frame later.
    /// </summary>
    private enum PublishedFrameDrawing
    {
        AsWritten,
        AfterAdvancing,
    }
}
