using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Map.Artwork;

/// <summary>Clear colours for the map-menu backdrop layers.</summary>
public sealed partial class MenuBackdrops
{
    /// <summary>
    /// An area absent here is never defaulted; World throws ArgumentOutOfRangeException for it.
    /// </summary>
    readonly Dictionary<AreaId, RgbColor> world;

    /// <summary>Initializes the backdrop colours.</summary>
    public MenuBackdrops(
        RgbColor pause,
        RgbColor menus,
        Dictionary<AreaId, RgbColor> world)
    {
        Pause = pause;
        Menus = menus;
        // Only a null dictionary is rejected here; missing areas surface later, when World is
        // asked for them.
        this.world = Ensure.NotNull(world, nameof(world));
    }

    /// <summary>Backdrop colour for the pause screen.</summary>
    public RgbColor Pause { get; }

    /// <summary>Backdrop colour for the menus.</summary>
    public RgbColor Menus { get; }

    /// <summary>Returns the world-screen clear colour for the selected area.</summary>
    public RgbColor World(AreaId selectedArea) => world.TryGetValue(selectedArea, out var color)
        ? color
        : throw new ArgumentOutOfRangeException(
            nameof(selectedArea),
            "World map backdrops cover the six Zebes areas.");
}
