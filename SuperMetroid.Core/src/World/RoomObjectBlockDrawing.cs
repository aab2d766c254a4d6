using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core;

namespace SuperMetroid.Core.World;

/// <summary>
/// <see cref="IRoomObjectDrawing"/> that delegates image-set selection to
/// <see cref="RoomObjectVisuals"/>.
/// </summary>
internal sealed partial class RoomObjectBlockDrawing : IRoomObjectDrawing
{
    /// <summary>
    /// All image and setup-block requests go straight to these shared visuals; this class keeps no
    /// drawing state of its own.
    /// </summary>
    private readonly RoomObjectVisuals _visuals;

    /// <summary>Bind a <see cref="RoomObjectBlockDrawing"/> to the given visuals.</summary>
    public RoomObjectBlockDrawing(RoomObjectVisuals visuals)
    {
        // Null is rejected here, once, so Image and SetupBlock can forward without their own
        // checks.
        _visuals = Ensure.NotNull(visuals);
    }

    /// <summary>Draw the object's current image from <paramref name="draw"/>.</summary>
    public RoomObjectFrameImage Image(RoomObjectDraw draw)
        => _visuals.Image(draw);

    /// <summary>Return the level-art appearance that ships with the object's setup pose.</summary>
    public RoomBlockAppearance SetupBlock(RoomObjectSetupBlock block)
        => _visuals.SetupBlock(block);
}
