using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// The pulsing marker on the file select's room map, over the save station the game loads at.
/// </summary>
public sealed partial class FileSelectStationMarker : IStateGraphNode
{
    private readonly MapIndicatorPulse pulse = new();

    public FileSelectStationMarker(LoadStation station)
    {
        Station = Ensure.NotNull(station);
        Anchor = FileSelectMapLoadAnchors.Get(station);
    }

    /// <summary>The save station the marker stands over.</summary>
    internal LoadStation Station { get; }

    /// <summary>Where on the area's map the station is.</summary>
    internal Position16<MapPixels> Anchor { get; }

    /// <summary>Advances the pulse one frame.</summary>
    internal void Step() => pulse.Step(_ => { });

    /// <summary>Draws the marker where the station shows through the map's scroll.</summary>
    internal void Draw(ScreenSprites sprites, Offset16<MapPixels> scroll, SpriteSheet sheet) =>
        MapSpriteSheet.Draw(sheet, pulse.Sprite, sprites, Anchor.RelativeToScroll(scroll),
            MapSpriteScreen.FileSelect, MapSpriteColouring.Markers);
}
