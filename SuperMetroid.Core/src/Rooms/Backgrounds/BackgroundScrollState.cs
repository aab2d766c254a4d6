using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>The scroll positions one room's backgrounds react to, in logical space.</summary>
public sealed partial class BackgroundScrollState : IStateGraphNode
{
    /// <summary>Where the foreground's camera is, as a position in the room: not a scroll. It
    /// reaches the scroll through its signed view (<see cref="ForegroundScroll" />).</summary>
    public required Position16<RoomPixels> ForegroundPosition
    {
        get;
        set;
    }

    /// <summary>The background layers' position.</summary>
    public required Position16<BackgroundPixels> BackgroundPosition
    {
        get;
        set;
    }

    /// <summary>How the background position follows the foreground in each axis.</summary>
    public BackgroundScrollModes BackgroundScrollModes
    {
        get;
        set;
    } = BackgroundScrollModes.FollowsForeground;

    /// <summary>The foreground's scroll, the signed view of <see cref="ForegroundPosition" />.</summary>
    public Offset16<RoomPixels> ForegroundScroll
    {
        get;
        private set;
    }

    /// <summary>See <see cref="ForegroundScroll" />.</summary>
    public Offset16<BackgroundPixels> BackgroundScroll
    {
        get;
        private set;
    }

    /// <summary>Sets the foreground scroll's row to the camera's signed row shifted by
    /// <paramref name="rows"/>.</summary>
    public void ShiftForegroundViewFromCamera(int rows) =>
        ForegroundScroll = ForegroundScroll.WithY(SignedView(ForegroundPosition).Y + rows);

    /// <summary>Sets both scrolls to the signed view of an opening door's foreground position,
    /// leaving the logical positions unchanged.</summary>
    public void BeginDoorOpeningViews(Position16<RoomPixels> openingForeground)
    {
        // Both scrolls come from the opening foreground position. The background position is
        // neither read nor changed.
        ForegroundScroll = SignedView(openingForeground);
        BackgroundScroll = new Offset16<BackgroundPixels>(
            CameraPastRoomEdge.Signed(openingForeground.X),
            CameraPastRoomEdge.Signed(openingForeground.Y));
    }

    /// <summary>Moves the background to the position its modes give for
    /// <paramref name="parallaxBasis"/>, and the foreground to <paramref name="destination"/>.</summary>
    /// <param name="parallaxBasis">The foreground position the background position is derived from;
    /// an axis whose mode gives no position keeps its background position.</param>
    public void PrepareDoorOpeningDestination(Position16<RoomPixels> destination, Position16<RoomPixels> parallaxBasis)
    {
        // The background follows parallaxBasis, which may differ from destination. The scrolls
        // keep their old values until a later calculation.
        if (BackgroundScrollModes.Horizontal.BackgroundPositionFor(parallaxBasis.X) is { } x)
        {
            BackgroundPosition = BackgroundPosition.WithX(x);
        }
        if (BackgroundScrollModes.Vertical.BackgroundPositionFor(parallaxBasis.Y) is { } y)
        {
            BackgroundPosition = BackgroundPosition.WithY(y);
        }
        // Only the position moves, and ForegroundScroll keeps its value until a scroll
        // calculation.
        ForegroundPosition = destination;
    }

    /// <summary>One frame's scroll computation, skipped while time is frozen.</summary>
    public void StepScrolling(bool timeIsFrozen)
    {
        // While time is frozen, positions and scrolls keep their last values, including any set by
        // the door or shift methods.
        if (timeIsFrozen)
        {
            return;
        }

        CalculateScrolls();
    }

    /// <summary>Computes the foreground scroll, and for each axis whose mode gives a background
    /// position, that position and its scroll.</summary>
    public void CalculateScrolls()
    {
        // The foreground scroll is always recomputed. An axis whose mode gives no position keeps
        // both its background position and its scroll, even a scroll set by BeginDoorOpeningViews.
        ForegroundScroll = SignedView(ForegroundPosition);
        if (BackgroundScrollModes.Horizontal.BackgroundPositionFor(ForegroundPosition.X) is { } backgroundX)
        {
            BackgroundPosition = BackgroundPosition.WithX(backgroundX);
            BackgroundScroll = BackgroundScroll.WithX(CameraPastRoomEdge.Signed(backgroundX));
        }
        if (BackgroundScrollModes.Vertical.BackgroundPositionFor(ForegroundPosition.Y) is { } backgroundY)
        {
            BackgroundPosition = BackgroundPosition.WithY(backgroundY);
            BackgroundScroll = BackgroundScroll.WithY(CameraPastRoomEdge.Signed(backgroundY));
        }
    }

    /// <summary>Calculates the layer scrolls after both logical positions have been assigned
    /// directly.</summary>
    public void CalculateLayerScrolls()
    {
        // Unlike CalculateScrolls, this ignores the modes: both background axes take their scroll
        // from BackgroundPosition as it stands.
        ForegroundScroll = SignedView(ForegroundPosition);
        BackgroundScroll = new Offset16<BackgroundPixels>(
            CameraPastRoomEdge.Signed(BackgroundPosition.X),
            CameraPastRoomEdge.Signed(BackgroundPosition.Y));
    }

    /// <summary>
    /// Each axis is converted on its own, and the result keeps the position's units.
    /// </summary>
    private static Offset16<RoomPixels> SignedView(Position16<RoomPixels> position) =>
        new(CameraPastRoomEdge.Signed(position.X), CameraPastRoomEdge.Signed(position.Y));
}
