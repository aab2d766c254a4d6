/*
 * Moves a camera through a room's scroll grid so that it follows Samus one frame at a time, with
 * fixed-point precision. Each frame, TrackMovedSamusHorizontally and TrackMovedSamusVertically set
 * Speed from how far Samus moved, aim IdealPosition at Samus minus an offset, and step Position
 * toward it. They then hand off to the per-direction handlers, which clamp the camera to the room
 * and hold it back at screens the grid marks Closed. PreviousSamusPoint holds Samus's last settled
 * point, which door handling updates and SetPosition resets. All state, including the grid, can be
 * written to and rebuilt from a state graph.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Owns Samus's frame-exact camera tracking through the room's scroll grid.
/// </summary>
public sealed partial class ScrollBoundaryCamera : IStateGraphNode
{
    /// <summary>
    /// Fixed-point camera origin; each setter below replaces it whole, and the SetWhole helpers
    /// change only the integer part and keep the fraction.
    /// </summary>
    public FixedPosition<RoomPixels> Position {get;internal set;}
    public Position16<RoomPixels> PixelPosition => Position.Whole;
    /// <summary>
    /// Whole-pixel target the tracking methods steer Position toward; SetPosition sets it to the
    /// clamped placement and the tracking methods overwrite one axis at a time.
    /// </summary>
    internal Position16<RoomPixels> IdealPosition {get;set;}
    /// <summary>
    /// Per-axis step for the current frame: the distance Samus moved plus one pixel, set before any
    /// early return so that autoscroll drift also uses this frame's value.
    /// </summary>
    public FixedVector<RoomPixels> Speed {get;internal set;}

    /// <summary>
    /// Samus's own settled point from the previous completed scroll
    /// decision. The full-precision checkpoint is state, not a scroll artifact.
    /// </summary>
    public SamusScrollCheckpoint PreviousSamusPoint {get;private set;}=SamusScrollCheckpoint.SincePlacement;

    /// <summary>
    /// The grid is fixed for the camera's lifetime; only the constructor and the state reader
    /// assign Scrolls.
    /// </summary>
    public ScrollBoundaryCamera(RoomScrollGrid scrolls)
    {
        Scrolls=Ensure.NotNull(scrolls);
    }

    /// <summary>
    /// Publishes the exact Samus point completed by a real-room scroll
    /// decision.
    /// </summary>
    public void FinishSamusScrolling(FixedPosition<RoomPixels> current)
    {
        PreviousSamusPoint=SamusScrollCheckpoint.At(current);
    }

    /// <summary>
    /// Base point for the door writes: the exact point of the last scrolled checkpoint, or Zero
    /// after a placement, so fractions and untouched axes come from it or are zero.
    /// </summary>
    FixedPosition<RoomPixels> PointBeforeDoorWrite=>
        PreviousSamusPoint is SamusScrolledCheckpoint scrolled?scrolled.Point:FixedPosition<RoomPixels>.Zero;

    // Copies the ideal position, speed, and previous Samus point of another
    // camera so the next frame tracks as that camera would have.
    internal void InheritTrackingState(ScrollBoundaryCamera previous)
    {
        // Position itself is not copied; callers that also want the previous fractions use
        // RetainFractions.
        IdealPosition=previous.IdealPosition;
        Speed=previous.Speed;
        PreviousSamusPoint=previous.PreviousSamusPoint;
    }

    /// <summary>
    /// Publishes Samus's settled whole position at a door. The fractional
    /// parts come from the last scrolled checkpoint, or are zero without one.
    /// </summary>
    internal void PublishDoorSamusPosition(Position16<RoomPixels> samus)
    {
        PreviousSamusPoint=SamusScrollCheckpoint.At(PointBeforeDoorWrite.WithWhole(samus));
    }

    /// <summary>
    /// Publishes only the axis changed by the door travel. The other
    /// coordinate keeps the last scrolled checkpoint's value.
    /// </summary>
    internal void PublishDoorSamusTravelAxis(Axis travel,Position16<RoomPixels> samus)
    {
        // Example: for a horizontal door, the whole part of X becomes samus.X while X's fraction
        // and all of Y stay as in the last scrolled checkpoint.
        FixedPosition<RoomPixels> point=PointBeforeDoorWrite;
        PreviousSamusPoint=SamusScrollCheckpoint.At(travel switch
        {
            Axis.Horizontal=>point.WithX(point.X.WithWhole(samus.X)),
            Axis.Vertical=>point.WithY(point.Y.WithWhole(samus.Y)),
            _=>throw new ArgumentOutOfRangeException(nameof(travel),travel,"Undefined door travel axis."),
        });
    }

    public RoomScrollGrid Scrolls {get;}

    /// <summary>
    /// Places the camera at the nearest in-bounds point to the requested
    /// position and forgets the previous Samus point.
    /// </summary>
    public void SetPosition(Position16<RoomPixels> requested)
    {
        // Resetting the checkpoint means a later door write starts from FixedPosition.Zero instead
        // of an old point.
        PreviousSamusPoint=SamusScrollCheckpoint.SincePlacement;
        int maximumX=RoomGridConversions.ScreenToPixels(Scrolls.Size.X-1);
        // Y is allowed 31 pixels further than X, the same figure the autoscroll and scroll-down
        // limits add when the check screen is not OpenAlignedToTop.
        int maximumY=RoomGridConversions.ScreenToPixels(Scrolls.Size.Y-1)+31;
        Position16<RoomPixels> bounded=new(
            Math.Clamp(requested.X,0,maximumX),
            Math.Clamp(requested.Y,0,maximumY));
        // Placement drops any fraction, and Position and IdealPosition start equal, so the next
        // tracking call moves only once Samus moves.
        Position=FixedPosition<RoomPixels>.FromWhole(bounded);
        IdealPosition=bounded;
    }

    /// <summary>
    /// Keeps the whole camera position and takes its fractional parts from
    /// another camera.
    /// </summary>
    public void RetainFractions(ScrollBoundaryCamera previous)
    {
        RetainFractions(previous.Position);
    }

    public void RetainFractions(FixedPosition<RoomPixels> retained)
    {
        // Only the fractional parts are copied; the whole camera position already set, for example
        // by SetPosition, is kept.
        Position=Position.WithFractionsOf(retained);
    }

    /// <summary>
    /// Replaces the whole camera position during a door transition.
    /// </summary>
    public void SetDoorTransitionPosition(Position16<RoomPixels> position)
    {
        // Keeps the current fractions; the overload below takes them from a given point instead.
        Position=Position.WithWhole(position);
    }

    public void SetDoorTransitionPosition(
        Position16<RoomPixels> position,
        FixedPosition<RoomPixels> retainedFractions)
    {
        Position=retainedFractions.WithWhole(position);
    }

    /// <summary>
    /// Replaces only the whole X, with no clamping or scroll-grid check, and keeps the fraction.
    /// </summary>
    public void SetCameraXFromEnemyAi(int xPosition) => SetWholeX(xPosition);

    /// <summary>
    /// The sum goes through CameraPastRoomEdge.At before it is written, as the other computed
    /// coordinates in this class do.
    /// </summary>
    internal void NudgeRight(int pixels)
        => SetWholeX(CameraPastRoomEdge.At(Position.X.Whole+pixels));

    /// <summary>
    /// Moves the camera's whole Y to the floor's lowest Y when the camera
    /// lies above it.
    /// </summary>
    public void ApplyFloor(RoomCameraFloor floor)
    {
        Ensure.NotNull(floor);
        // A null LowestY does nothing, and the camera is only ever moved down: with LowestY 200, a
        // camera at Y 150 goes to 200 and one at 250 stays put.
        if(floor.LowestY is {} lowest && lowest>PixelPosition.Y)
            SetWholeY(lowest);
    }

    /// <summary>
    /// Horizontal step for one frame; it relies on IdealPosition and Speed left by earlier frames,
    /// and ends in exactly one of horizontal autoscroll, HandleScrollingLeft or
    /// HandleScrollingRight, or returns early when the ideal X is already reached.
    /// </summary>
    public void TrackMovedSamusHorizontally(
        FixedPosition<RoomPixels> previous,
        FixedPosition<RoomPixels> current,
        HorizontalCameraContext context,
        bool timeIsFrozen)
    {
        Speed=Speed.WithX(CalculateDistanceMovedPlusOne(previous.X,current.X));

        // If Samus's whole X did not change, the camera only autoscrolls; when time is frozen it
        // does not move at all.
        if(previous.X.Whole==current.X.Whole)
        {
            HandleHorizontalAutoscrolling(timeIsFrozen);
            return;
        }

        // Knockback, moonwalking or turning against momentum flips the facing: facing right with
        // none of them gives Right (false XOR true), while knockback while facing right gives Left
        // (true XOR true).
        HorizontalDirection direction=
            (context.KnockedBack||
             context.MovementType==SamusMovementType.Moonwalking||
             context.TurningAgainstMomentum)^!context.FacesLeft
            ? HorizontalDirection.Right
            : HorizontalDirection.Left;
        int offset=HorizontalCameraTargets.Offset(context.CameraDistance,direction);
        IdealPosition=IdealPosition.WithX(
            CameraPastRoomEdge.At(current.X.Whole-offset));

        // Position is advanced by the full Speed even if that passes the ideal point; the scroll
        // handlers then snap back any overshoot.
        if(IdealPosition.X==Position.X.Whole)
            return;

        if(CameraPastRoomEdge.LiesBefore(IdealPosition.X,Position.X.Whole))
        {
            Position=Position.AdvanceX(-Speed.X);
            HandleScrollingLeft();
            return;
        }

        Position=Position.AdvanceX(Speed.X);
        HandleScrollingRight();
    }

    /// <summary>
    /// Grapple tracking steps each axis at most 3 pixels per frame toward a dead zone; Y is
    /// considered only when X is also inside the room, and both autoscroll passes run afterward in
    /// every case.
    /// </summary>
    public void TrackGrappleSlowScrolling(Position16<RoomPixels> samus,bool timeIsFrozen)
    {
        if(!CameraPastRoomEdge.LiesBeforeRoom(samus.X))
        {
            SetWholeX(StepTowardDeadZone(Position.X.Whole,samus.X,96,160));

            if(!CameraPastRoomEdge.LiesBeforeRoom(samus.Y))
                SetWholeY(StepTowardDeadZone(Position.Y.Whole,samus.Y,112,144));
        }

        HandleHorizontalAutoscrolling(timeIsFrozen);
        HandleVerticalAutoscrolling(timeIsFrozen);
    }

    /// <summary>
    /// Samus left of or above the camera pulls it back 3; an offset at or past farEdge pushes it on
    /// 3; one below nearEdge pulls it back 3. Example: camera 100 and Samus 300 give offset 200,
    /// which reaches 160, so the result is At(103).
    /// </summary>
    static int StepTowardDeadZone(int camera,int samus,int nearEdge,int farEdge)
    {
        if(samus<camera)
            return CameraPastRoomEdge.At(camera-3);

        int offset=CameraPastRoomEdge.At(samus-camera);
        if(offset>=farEdge)
            return CameraPastRoomEdge.At(camera+3);

        if(offset<nearEdge)
            return CameraPastRoomEdge.At(camera-3);

        return camera;
    }

    /// <summary>
    /// Vertical twin of the horizontal step; the offset comes from the context and depends only on
    /// whether Samus is going up.
    /// </summary>
    public void TrackMovedSamusVertically(
        FixedPosition<RoomPixels> previous,
        FixedPosition<RoomPixels> current,
        VerticalCameraContext context,
        bool timeIsFrozen)
    {
        Speed=Speed.WithY(CalculateDistanceMovedPlusOne(previous.Y,current.Y));

        if(previous.Y.Whole==current.Y.Whole)
        {
            HandleVerticalAutoscrolling(timeIsFrozen);
            return;
        }

        int offset=context.YDirection==SamusVerticalDirection.Up?
            context.RisingCameraOffset:
            context.FallingCameraOffset;
        IdealPosition=IdealPosition.WithY(CameraPastRoomEdge.At(current.Y.Whole-offset));

        if(IdealPosition.Y==Position.Y.Whole)
            return;

        if(CameraPastRoomEdge.LiesBefore(IdealPosition.Y,Position.Y.Whole))
        {
            Position=Position.AdvanceY(-Speed.Y);
            HandleScrollingUp();
            return;
        }

        Position=Position.AdvanceY(Speed.Y);
        HandleScrollingDown();
    }

    /// <summary>
    /// Clamps X into the room, then drifts the camera when its own check screen is Closed or when
    /// the screen to its right is Closed.
    /// </summary>
    void HandleHorizontalAutoscrolling(bool timeIsFrozen)
    {
        if(timeIsFrozen)
            return;

        // Captured before clamping so the drift helpers step from where tracking left the camera.
        int previousCameraX=Position.X.Whole;
        // A camera left of the room has wrapped around; pull it back to zero.
        if(CameraPastRoomEdge.LiesBeforeRoom(Position.X.Whole))
            SetWholeX(0);

        int maximumCameraX=RoomGridConversions.ScreenToPixels(Scrolls.Size.X-1);
        if(Position.X.Whole>maximumCameraX)
            SetWholeX(maximumCameraX);

        // The check screen is read after clamping, so it is always built from the clamped X.
        Position16<RoomScreens> checkScreen=HorizontalCheckScreen();
        if(Scrolls.ReadCameraState(checkScreen)==RoomScrollState.Closed)
        {
            DriftThroughClosedScreen(Axis.Horizontal,previousCameraX,checkScreen);
            return;
        }

        // If both the check screen and the one to its right are open, the clamped position stands.
        if(Scrolls.ReadCameraState(RightOf(checkScreen))!=RoomScrollState.Closed)
            return;

        DriftBackFromClosedScreenBeyond(
            Axis.Horizontal,
            previousCameraX,
            checkScreen,
            ScreenStart(Position.X.Whole));
    }

    /// <summary>
    /// Vertical autoscroll; unlike the horizontal pass, it also checks that the closed-screen
    /// boundary lies above the camera before drifting back.
    /// </summary>
    void HandleVerticalAutoscrolling(bool timeIsFrozen)
    {
        if(timeIsFrozen)
            return;

        Position16<RoomScreens> checkScreen=VerticalCheckScreen();
        // The offset is chosen from the screen before clamping, and the screen is read again after
        // clamping.
        int verticalOffset=Scrolls.ReadCameraState(checkScreen)==RoomScrollState.OpenAlignedToTop?
            0:31;

        int previousCameraY=Position.Y.Whole;
        if(CameraPastRoomEdge.LiesBeforeRoom(Position.Y.Whole))
            SetWholeY(0);

        int maximumCameraY=RoomGridConversions.ScreenToPixels(Scrolls.Size.Y-1)+verticalOffset;
        if(Position.Y.Whole>maximumCameraY)
            SetWholeY(maximumCameraY);

        Position16<RoomScreens> checkScreenAfterClamp=VerticalCheckScreen();
        if(Scrolls.ReadCameraState(checkScreenAfterClamp)==RoomScrollState.Closed)
        {
            DriftThroughClosedScreen(Axis.Vertical,previousCameraY,checkScreenAfterClamp);
            return;
        }

        if(Scrolls.ReadCameraState(Below(checkScreenAfterClamp))!=RoomScrollState.Closed)
            return;

        // Limit when the screen below is Closed: this screen's start plus the same offset; a
        // camera at or above it is left alone.
        int closedScreenStart=CameraPastRoomEdge.At(
            ScreenStart(Position.Y.Whole)+verticalOffset);
        if(closedScreenStart>=Position.Y.Whole)
            return;

        DriftBackFromClosedScreenBeyond(
            Axis.Vertical,
            previousCameraY,
            checkScreenAfterClamp,
            closedScreenStart);
    }

    /// <summary>
    /// Runs after Position has moved right: it removes overshoot past IdealPosition, clamps to the
    /// last screen, and keeps the view from entering a Closed screen to the right.
    /// </summary>
    internal void HandleScrollingRight()
    {
        int previousCameraX=Position.X.Whole;
        if(CameraPastRoomEdge.LiesBefore(IdealPosition.X,Position.X.Whole))
            SnapToIdeal(Axis.Horizontal);

        int maximumCameraX=RoomGridConversions.ScreenToPixels(Scrolls.Size.X-1);
        if(Position.X.Whole>maximumCameraX)
        {
            SetWholeX(maximumCameraX);
            return;
        }

        if(Scrolls.ReadCameraState(RightOf(HorizontalCheckScreen()))!=RoomScrollState.Closed)
            return;

        // Steps back by Speed plus 2 from where the move left the camera, but no further than the
        // start of its current screen.
        DriftBack(Axis.Horizontal,previousCameraX,ScreenStart(Position.X.Whole));
    }

    internal void HandleScrollingLeft() => StopBackwardTravel(Axis.Horizontal);

    /// <summary>
    /// Downward twin of HandleScrollingRight; the room limit and the limit before a Closed screen
    /// below both include the offset.
    /// </summary>
    internal void HandleScrollingDown()
    {
        int previousCameraY=Position.Y.Whole;
        Position16<RoomScreens> checkScreen=VerticalCheckScreen();

        int verticalOffset=Scrolls.ReadCameraState(checkScreen)==RoomScrollState.OpenAlignedToTop?
            0:31;

        if(CameraPastRoomEdge.LiesBefore(IdealPosition.Y,Position.Y.Whole))
            SnapToIdeal(Axis.Vertical);

        int maximumCameraY=RoomGridConversions.ScreenToPixels(Scrolls.Size.Y-1)+verticalOffset;
        // The limit from the screen below is checked only when the room limit has not already been
        // passed.
        bool driftBack=maximumCameraY<Position.Y.Whole;

        if(!driftBack && Scrolls.ReadCameraState(Below(checkScreen))==RoomScrollState.Closed)
        {
            maximumCameraY=CameraPastRoomEdge.At(ScreenStart(Position.Y.Whole)+verticalOffset);
            driftBack=maximumCameraY<Position.Y.Whole;
        }

        if(driftBack)
            DriftBack(Axis.Vertical,previousCameraY,maximumCameraY);
    }

    internal void HandleScrollingUp() => StopBackwardTravel(Axis.Vertical);

    /// <summary>
    /// Shared handler for moving left or up: snap back any overshoot past the ideal, pin the camera
    /// to 0 once it lies before the room, and stop at the next screen start when its check screen
    /// is Closed.
    /// </summary>
    void StopBackwardTravel(Axis axis)
    {
        // This is the value after the caller's move, before any snapping.
        int previousCameraCoordinate=WholeAlong(axis);
        if(CameraPastRoomEdge.LiesBefore(WholeAlong(axis),IdealAlong(axis)))
            SnapToIdeal(axis);

        if(CameraPastRoomEdge.LiesBeforeRoom(WholeAlong(axis)))
        {
            SetWholeAlong(axis,0);
            return;
        }

        if(Scrolls.ReadCameraState(CheckScreen(axis))!=RoomScrollState.Closed)
            return;

        // The camera instead moves forward by Speed plus 2 from that value, but never past the
        // start of the following screen.
        int currentScreenStart=NextScreenStart(WholeAlong(axis));
        int driftedCoordinate=CameraPastRoomEdge.At(
            previousCameraCoordinate+SpeedAlong(axis)+2);
        SetWholeAlong(axis,
            driftedCoordinate>=currentScreenStart ? currentScreenStart : driftedCoordinate);
    }

    /// <summary>
    /// Steps back by Speed plus 2, but no further than boundary.
    /// </summary>
    void DriftBack(Axis axis,int proposed,int boundary)
    {
        int drifted=CameraPastRoomEdge.At(proposed-SpeedAlong(axis)-2);
        SetWholeAlong(
            axis,
            CameraPastRoomEdge.LiesBefore(drifted,boundary)?boundary:drifted);
    }

    /// <summary>
    /// Steps forward by Speed plus 2, stopping at the next screen start; if the screen past the one
    /// it lands in is also Closed, it moves back to the start of the screen it landed in.
    /// </summary>
    void DriftThroughClosedScreen(Axis axis,int proposed,Position16<RoomScreens> current)
    {
        int boundary=NextScreenStart(WholeAlong(axis));
        int drifted=CameraPastRoomEdge.At(proposed+SpeedAlong(axis)+2);
        if(drifted>=boundary)
        {
            SetWholeAlong(axis,boundary);
            return;
        }

        SetWholeAlong(
            axis,
            Scrolls.ReadCameraState(Beyond(axis,ScreenAt(axis,current,drifted)))==RoomScrollState.Closed
                ? ScreenStart(drifted)
                : drifted);
    }

    /// <summary>
    /// Steps back by Speed plus 2, no further than boundary; if the landing point is in a Closed
    /// screen, it moves on to the next screen start instead.
    /// </summary>
    void DriftBackFromClosedScreenBeyond(
        Axis axis,
        int proposed,
        Position16<RoomScreens> current,
        int boundary)
    {
        int drifted=CameraPastRoomEdge.At(proposed-SpeedAlong(axis)-2);
        if(CameraPastRoomEdge.LiesBefore(drifted,boundary))
        {
            SetWholeAlong(axis,boundary);
            return;
        }

        SetWholeAlong(
            axis,
            Scrolls.ReadCameraState(ScreenAt(axis,current,drifted))==RoomScrollState.Closed
                ? NextScreenStart(drifted)
                : drifted);
    }

    /// <summary>
    /// The axis helpers below pick X or Y; any other Axis value throws ArgumentOutOfRangeException.
    /// </summary>
    int WholeAlong(Axis axis)=>axis switch
    {
        Axis.Horizontal=>Position.X.Whole,
        Axis.Vertical=>Position.Y.Whole,
        _=>throw new ArgumentOutOfRangeException(nameof(axis),axis,null),
    };

    void SetWholeAlong(Axis axis,int whole)
    {
        switch(axis)
        {
            case Axis.Horizontal:
                SetWholeX(whole);
                break;
            case Axis.Vertical:
                SetWholeY(whole);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(axis),axis,null);
        }
    }

    /// <summary>
    /// Only the whole-pixel part of Speed counts in drift distances.
    /// </summary>
    int SpeedAlong(Axis axis)=>axis switch
    {
        Axis.Horizontal=>Speed.X.WholePixels,
        Axis.Vertical=>Speed.Y.WholePixels,
        _=>throw new ArgumentOutOfRangeException(nameof(axis),axis,null),
    };

    int IdealAlong(Axis axis)=>axis switch
    {
        Axis.Horizontal=>IdealPosition.X,
        Axis.Vertical=>IdealPosition.Y,
        _=>throw new ArgumentOutOfRangeException(nameof(axis),axis,null),
    };

    /// <summary>
    /// Snapping drops the fraction on that axis.
    /// </summary>
    void SnapToIdeal(Axis axis)=>Position=axis switch
    {
        Axis.Horizontal=>Position.WithX(FixedCoordinate.FromWhole(IdealPosition.X)),
        Axis.Vertical=>Position.WithY(FixedCoordinate.FromWhole(IdealPosition.Y)),
        _=>throw new ArgumentOutOfRangeException(nameof(axis),axis,null),
    };

    Position16<RoomScreens> CheckScreen(Axis axis)=>axis switch
    {
        Axis.Horizontal=>HorizontalCheckScreen(),
        Axis.Vertical=>VerticalCheckScreen(),
        _=>throw new ArgumentOutOfRangeException(nameof(axis),axis,null),
    };

    static Position16<RoomScreens> Beyond(Axis axis,Position16<RoomScreens> screen)=>axis switch
    {
        Axis.Horizontal=>RightOf(screen),
        Axis.Vertical=>Below(screen),
        _=>throw new ArgumentOutOfRangeException(nameof(axis),axis,null),
    };

    /// <summary>
    /// Keeps the other coordinate of the given screen and replaces only the one along the axis with
    /// the screen that contains pixel.
    /// </summary>
    static Position16<RoomScreens> ScreenAt(
        Axis axis,
        Position16<RoomScreens> screen,
        int pixel)=>axis switch
        {
            Axis.Horizontal=>screen.WithX(RoomGridConversions.PixelToScreen(pixel)),
            Axis.Vertical=>screen.WithY(RoomGridConversions.PixelToScreen(pixel)),
            _=>throw new ArgumentOutOfRangeException(nameof(axis),axis,null),
        };

    Position16<RoomScreens> HorizontalCheckScreen()
    {
        // Samples the row 128 pixels below the camera's top edge.
        int sampleY=CameraPastRoomEdge.At(Position.Y.Whole+128);
        return new Position16<RoomScreens>(
            RoomGridConversions.PixelToScreen(Position.X.Whole),
            RoomGridConversions.PixelToScreen(sampleY));
    }

    // Samples the column 128 pixels right of the camera's left edge.
    Position16<RoomScreens> VerticalCheckScreen()
        => new(
            RoomGridConversions.PixelToScreen(
                CameraPastRoomEdge.At(Position.X.Whole+128)),
            RoomGridConversions.PixelToScreen(Position.Y.Whole));

    static Position16<RoomScreens> RightOf(Position16<RoomScreens> screen)=>
        screen.WithX(screen.X+1);

    static Position16<RoomScreens> Below(Position16<RoomScreens> screen)=>
        screen.WithY(screen.Y+1);

    static int ScreenStart(int pixel)=>RoomGridConversions.ScreenStart(pixel);

    /// <summary>
    /// 256 pixels past the start of the screen that contains pixel.
    /// </summary>
    static int NextScreenStart(int pixel)=>
        CameraPastRoomEdge.At(ScreenStart(pixel)+256);

    /// <summary>
    /// The result is never negative: the smaller whole value is subtracted from the larger, then
    /// one pixel is added. Example: 10.5 to 12.25 gives 1.75 + 1 = 2.75.
    /// </summary>
    static SignedSixteenSixteen CalculateDistanceMovedPlusOne(
        FixedCoordinate previous,
        FixedCoordinate current)
    {
        SignedSixteenSixteen distance=CameraPastRoomEdge.LiesBefore(current.Whole,previous.Whole)
            ? previous-current
            : current-previous;
        return distance+SignedSixteenSixteen.OnePixel;
    }

    /// <summary>
    /// Only the whole part is replaced, so the fraction survives every clamp and drift.
    /// </summary>
    void SetWholeX(int x) => Position=Position.WithX(Position.X.WithWhole(x));
    void SetWholeY(int y) => Position=Position.WithY(Position.Y.WithWhole(y));

    /// <summary>
    /// Field keys for the state graph; the writer and the reader use them in the same order and
    /// with the same count of five.
    /// </summary>
    static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_0=
        new("SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera","Position");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_1=
        new("SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera","IdealPosition");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_2=
        new("SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera","Speed");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_3=
        new("SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera","PreviousSamusPoint");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_4=
        new("SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera","Scrolls");

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// The written order must match the order in which the restoring constructor reads.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera(
        IStateGraphWriter __writer) => __StateWriteOwn_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera(__writer);

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera(
        IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_0);
        __writer.WriteValue(Position);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_1);
        __writer.WriteValue(IdealPosition);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_2);
        __writer.WriteValue(Speed);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_3);
        __writer.Write(PreviousSamusPoint);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_4);
        __writer.Write(Scrolls);
    }

    /// <summary>
    /// Only the checkpoint and the grid are visited as child nodes; the positions and speed are
    /// written as plain values.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera(
        IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_3,PreviousSamusPoint);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_4,Scrolls);
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera(
        IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera(__visitor);
    }
    [SetsRequiredMembers]
    private ScrollBoundaryCamera(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
    {
        // The instance is registered with the reader before any of its fields are read.
        __reader.Created(this);
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_0);
        Position=__reader.Read<FixedPosition<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_1);
        IdealPosition=__reader.Read<Position16<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_2);
        Speed=__reader.Read<FixedVector<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_3);
        PreviousSamusPoint=__reader.Read<SamusScrollCheckpoint>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera_4);
        Scrolls=__reader.Read<RoomScrollGrid>();
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returning false stops a second registration of this type.
        if(!__registry.Begin(typeof(ScrollBoundaryCamera)))
            return;
        __registry.Node<ScrollBoundaryCamera>(
            new StateGraphName("SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera"),
            static (__writer,__value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera(__writer),
            static __reader => new ScrollBoundaryCamera(__reader,default(StateGraphRestore)),
            static (__value,__visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Movement_ScrollBoundaryCamera(__visitor),
            null);
        // Registers the value types the writer and reader use for Position, IdealPosition and
        // Speed.
        FixedPosition<RoomPixels>.__StateRegister(__registry);
        Position16<RoomPixels>.__StateRegister(__registry);
        FixedVector<RoomPixels>.__StateRegister(__registry);
    }
}
