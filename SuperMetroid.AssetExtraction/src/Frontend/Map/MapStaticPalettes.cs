/*
 * Holds the map system's pause, file-select and per-area world palettes of 256 colours each, and
 * loads them from a versioned JSON document. Read parses the document and requires version 1 and
 * one world entry per Zebes area. Compile range-checks and converts each 5-bit-per-channel entry
 * to RgbColor, and the resulting arrays go to the MapStaticPalettes constructor, which checks
 * their length again. Write serializes a document with the same artwork JSON options. Backdrops
 * reads colour zero from every palette.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Artwork;
namespace SuperMetroid.AssetExtraction.Frontend.Map;
// Map-system CGRAM palettes of 256 colours. The colour-zero entries are
// retained as the menu backdrops.
public sealed partial class MapStaticPalettes : IStateGraphNode
{
    const int BackdropColour = 0;
    readonly RgbColor[] pause, fileSelect;
    readonly Dictionary<AreaId, RgbColor[]> world;
    public MapStaticPalettes(RgbColor[] pause, RgbColor[] fileSelect, Dictionary<AreaId, RgbColor[]> world)
    {
        // Whole returns the argument array itself, so the instance keeps the caller's references
        // rather than copies.
        this.pause = Whole(pause); this.fileSelect = Whole(fileSelect);
        this.world = Ensure.NotNull(world, nameof(world));
        // The return value is discarded here because only the null and length checks matter; an
        // empty dictionary passes.
        foreach (var palette in world.Values) Whole(palette);
    }
    public ReadOnlySpan<RgbColor> Pause => pause;
    public ReadOnlySpan<RgbColor> FileSelect => fileSelect;
    public ReadOnlySpan<RgbColor> World(AreaId selectedArea)
    {
        // An area without an entry throws rather than yielding an empty span.
        if(!world.TryGetValue(selectedArea, out var palette)) throw new ArgumentOutOfRangeException(nameof(selectedArea), "World map palettes cover the six Zebes areas.");
        return palette;
    }
    public MenuBackdrops Backdrops() => new(pause[BackdropColour], fileSelect[BackdropColour], world.ToDictionary(pair=>pair.Key,pair=>pair.Value[BackdropColour]));
    static RgbColor[] Whole(RgbColor[] image)
    {
        Ensure.NotNull(image, nameof(image)); Ensure.LengthEqual(image, 256, nameof(image)); return image;
    }
}
// Versioned palette document written by the extraction; world keys are installed area keys.
public sealed partial record MapStaticPalettesDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required PaletteRgb5[] Pause { get; init; }
    public required PaletteRgb5[] FileSelect { get; init; }
    public required Dictionary<string, PaletteRgb5[]> World { get; init; }
}
public static partial class MapStaticPalettesFile
{
    public static MapStaticPalettes Read(Stream json)
    {
        var document=JsonAssetDocument.Read<MapStaticPalettesDocument>(json,ArtworkJson.Options,"map palettes");
        // An unknown key standing in for a Zebes key still passes this count check but fails at
        // the per-area lookup below.
        if(document.Version!=1||document.World==null||document.World.Count!=AreaIds.Zebes.Count)
            throw new InvalidDataException("Map palettes require version 1 and the six Zebes world-map selections.");
        var worlds=new Dictionary<AreaId,RgbColor[]>();foreach(var area in AreaIds.Zebes)
        {
            if(!document.World.TryGetValue(AreaIdKeys.Installed.Of(area),out var palette)) throw new InvalidDataException($"Map palettes are missing world selection {area}.");
            worlds.Add(area,Compile(palette,area.ToString()));
        }
        return new(Compile(document.Pause,"pause"),Compile(document.FileSelect,"fileSelect"),worlds);
    }
    static RgbColor[] Compile(PaletteRgb5[] colors,string name)
    {
        if(colors==null||colors.Length!=256) throw new InvalidDataException($"Map palette {name} requires 256 RGB colors.");
        // The uint cast wraps negative components to large values, so one comparison against 31
        // rejects both ends; for example Red = -1 becomes 4294967295 and throws.
        var result=new RgbColor[colors.Length];for(int i=0;i<colors.Length;i++){var color=colors[i];if(color==null||(uint)color.Red>31||(uint)color.Green>31||(uint)color.Blue>31) throw new InvalidDataException($"Map palette {name}, color {i} requires RGB components from 0 to 31.");result[i]=color.ToRgbColor();}return result;
    }
    public static void Write(Stream json,MapStaticPalettesDocument document)
    {
        // The whole document is serialized in memory and then written to the stream in one call;
        // the stream is neither flushed nor closed here.
        var bytes=System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(document,AssetExtractionJson.Info<MapStaticPalettesDocument>(ArtworkJson.Options));json.Write(bytes);
    }
}
