/*
 * Runs the Ceres elevator arrival with two actors: a pad that waits a fixed number of updates and
 * then carries Samus down until her whole Y reaches 72, and a platform that stays until she gets
 * there. Step must be called once per update. It advances the pad before the platform, so the
 * update that snaps Samus to 72 also retires the platform, and Step returns true.
 * DrawInFrontOfSamus publishes a frame for each actor that is still active and shows a pose. The
 * hold length comes from the departure constants at the end.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>The pad and platform shown while Samus arrives by elevator.</summary>
public sealed partial class CeresElevatorArrivalState : IActorInFrontOfSamus
{
    internal readonly CeresElevatorPad pad;
    internal readonly CeresElevatorArrivalActor platform;

    public CeresElevatorArrivalState(Position16<RoomPixels> samusStart)
    {
        // The pad starts 28 pixels below Samus, the same offset LowerSamus keeps while she
        // descends.
        pad = new CeresElevatorPad(CreateActor(CeresElevatorArrivalSegment.Pad, MovingPadUnder(samusStart)));
        platform = CreateActor(CeresElevatorArrivalSegment.Platform, samusStart.WithY(97));
    }

    public bool IsComplete => !pad.Actor.Active && !platform.Active;

    /// <summary>Advances one update; returns whether both actors have finished.</summary>
    public bool Step(SamusState samus)
    {
        Ensure.NotNull(samus);
        if (pad.Actor.Active)
        {
            if (LowerSamus(samus))
            {
                pad.Actor.Active = false;
            }
            else
            {
                pad.Actor.Animation.Step();
            }
        }
        if (platform.Active)
        {
            // This is an exact match on 72, the row LowerSamus snaps to. If Samus starts at 72,
            // the platform ends on the first update.
            if (samus.Position.Y.Whole == 72)
            {
                platform.Active = false;
            }
            else
            {
                platform.Animation.Step();
            }
        }

        return IsComplete;
    }

    private bool LowerSamus(SamusState samus)
    {
        // While the countdown runs, Samus does not move, but the pad still animates, because Step
        // animates it whenever this returns false.
        if (pad.WaitOneUpdate())
        {
            return false;
        }

        // The pad is placed from Samus's position before this update's descent step, so it trails
        // her by one step.
        pad.Actor.Position = pad.Actor.Position.WithY(MovingPadUnder(samus.Position.Whole).Y);
        samus.Position += CeresElevatorArrivalDefinitions.SamusDescentStep;
        // Only the whole part of Y is checked. A whole Y of 72 keeps descending, and any whole Y
        // of 73 or more is pulled back to 72.
        if (samus.Position.Y.Whole < 73)
        {
            return false;
        }

        samus.Position = samus.Position.WithWholeY(72);
        return true;
    }

    void IActorInFrontOfSamus.DrawInFrontOfSamus(
        SpriteFrameBuffer sprites,
        EnemyPresentation presentation,
        Position16<RoomPixels> camera)
    {
        Ensure.NotNull(sprites);
        Ensure.NotNull(presentation);
        DrawActor(pad.Actor, sprites, presentation, camera);
        DrawActor(platform, sprites, presentation, camera);
    }

    private static Position16<RoomPixels> MovingPadUnder(Position16<RoomPixels> samus) =>
        samus + new Offset16<RoomPixels>(0, 28);

    private static CeresElevatorArrivalActor CreateActor(
        CeresElevatorArrivalSegment segment,
        Position16<RoomPixels> position) =>
        new(segment, position, CeresElevatorArrivalDefinitions.StartingGraphics);

    private static void DrawActor(
        CeresElevatorArrivalActor actor,
        SpriteFrameBuffer sprites,
        EnemyPresentation presentation,
        Position16<RoomPixels> camera)
    {
        // Finished actors and actors with no pose yet are skipped without publishing anything.
        if (!actor.Active || actor.Pose is not { } pose)
        {
            return;
        }
        presentation.PublishSpawnedFrame(
            sprites,
            new SpriteSource(SpriteSourceKind.CeresElevatorArrival),
            CeresElevatorArrivalPictures.SheetName(pose),
            ScreenConversions.RelativeToCamera(actor.Position, camera),
            actor.Graphics);
    }

    internal sealed partial class CeresElevatorPad
    {
        private readonly UpdateCountdown wait;

        public CeresElevatorPad(CeresElevatorArrivalActor actor)
        {
            Actor = Ensure.NotNull(actor);
            // The arrival pad reuses the departure hold of 60 updates.
            wait = UpdateCountdown.Lasting(CeresElevatorDepartureDefinitions.DepartureHoldFrames);
        }

        public CeresElevatorArrivalActor Actor { get; }

        /// <summary>
        /// This inverts the countdown's Step result, so true means keep waiting.
        /// </summary>
        internal bool WaitOneUpdate() => !wait.Step();
    }

    internal sealed partial class CeresElevatorArrivalActor(
        CeresElevatorArrivalSegment segment,
        Position16<RoomPixels> position,
        SpriteGraphics graphics)
    {
        internal AnimationPlayer<CeresElevatorArrivalSegment, CeresElevatorArrivalPose, NoAnimationCue> Animation { get; } =
            AnimationPlayer<CeresElevatorArrivalSegment, CeresElevatorArrivalPose, NoAnimationCue>.Starting(
                CeresElevatorArrivalAnimations.Segments,
                CeresElevatorArrivalAnimations.StartingWith(segment));

        /// <summary>
        /// Actors start active. Step clears this flag, and nothing here sets it back.
        /// </summary>
        public bool Active { get; set; } = true;
        public Position16<RoomPixels> Position { get; set; } = position;
        public SpriteGraphics Graphics { get; } = graphics;
        internal CeresElevatorArrivalPose? Pose => Animation.Shown;
    }
}

internal static partial class CeresElevatorDepartureDefinitions
{
    internal const int DepartureHoldFrames = 60;

    internal const int LeftOfTriggerX = 112;
    internal const int TriggerRightX = 144;
    internal const int TriggerTopY = 75;
    internal const int BelowTriggerY = 128;
}
