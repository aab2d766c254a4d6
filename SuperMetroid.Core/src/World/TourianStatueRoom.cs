/*
 * Exposes a Tourian statue room's progress: finished when its animation is, the statue's
 * whole-pixel offset taken from the descent, and the water line read from the surface object on
 * each access.
 */
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.World;

// Per-statue-room state: the statue's fade-in animation, its 16:16 descent,
// and the room's water surface line.
public sealed partial class TourianStatueRoom : ITourianStatueRoom, ITourianStatueProgress
{
    private readonly RoomLiquidSurfaceLine _water;

    public TourianStatueAnimation Animation { get; } = new();

    internal TourianStatueRoom(RoomLiquidSurfaceLine water)
    {
        _water = Ensure.NotNull(water);
    }

    public bool IsFinished => Animation.Finished;

    /// <summary>
    /// Only code in this assembly can set the descent; other callers read it through StatueOffset.
    /// </summary>
    internal SignedSixteenSixteen Descent { get; set; }

    /// <summary>
    /// The offset is the negated 16:16 descent, keeping whole pixels only.
    /// </summary>
    public int StatueOffset => (-Descent).WholePixels;

    public int WaterSurface => _water.Line;
}
