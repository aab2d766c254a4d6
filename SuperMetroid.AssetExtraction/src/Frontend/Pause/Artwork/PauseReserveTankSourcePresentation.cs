/*
 * Reads a reserve-tank document from a JSON stream, checks it, and compiles each frame listed by
 * PauseReserveTankParts into a SpriteComposition keyed by its visual id. Load is the only way to
 * build an instance. ToFrame then finds a composition by visual and renders a named frame from it,
 * and Write serializes a document back to UTF-8 JSON using the same artwork options.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

// The reserve-tank window: six anchors and ten named frames from JSON version 1.
public sealed partial class PauseReserveTankSourcePresentation : IStateGraphNode
{
    private readonly Dictionary<PauseReserveTankVisual, SpriteComposition> frames;

    private PauseReserveTankSourcePresentation(
        Core.Spatial.Offset16<Core.Spatial.ScreenPixels>[] anchors,
        Dictionary<PauseReserveTankVisual, SpriteComposition> frames,
        int spriteSet)
    {
        Presentation = new PauseReserveTankPresentation(anchors);
        this.frames = frames;
        SpriteSet = spriteSet;
    }

    public PauseReserveTankPresentation Presentation { get; }
    internal int SpriteSet { get; }

    internal SpriteFrame ToFrame(PauseReserveTankVisual visual, string frameName)
    {
        // Load adds an entry for every id in PauseReserveTankParts.Frames(), so this throws only
        // for a visual outside that list.
        if (!frames.TryGetValue(visual, out SpriteComposition? composition))
        {
            throw new InvalidOperationException($"Undefined PauseReserveTankVisual {visual}.");
        }

        return composition.ToFrame(frameName, 0);
    }

    public static PauseReserveTankSourcePresentation Load(Stream json)
    {
        PauseReserveTankDocument document;
        try
        {
            document = JsonAssetDocument.Read<PauseReserveTankDocument>(json, ArtworkJson.Options);
        }
        catch (JsonException exception)
        {
            // Turning the JSON error into InvalidDataException means malformed syntax and failed
            // validation reach callers as the same exception type.
            throw new InvalidDataException("Invalid reserve tank JSON.", exception);
        }

        if (document.Version != 1 || document.Palette < 0 || document.Palette > 7 ||
            document.Frames == null ||
            document.Frames.Count != PauseReserveTankParts.Frames().Count())
        {
            throw new InvalidDataException(
                "Reserve tanks require version 1, palette 0..7, six anchors and ten named frames.");
        }

        Core.Spatial.Offset16<Core.Spatial.ScreenPixels>[] anchors = PauseReserveTankLayoutFile.Anchors(document.Anchors);
        var compositions = new Dictionary<PauseReserveTankVisual, SpriteComposition>();
        foreach (PauseReserveTankFrame definition in PauseReserveTankParts.Frames())
        {
            // A key that is present but holds a null array is treated as missing.
            if (!document.Frames.TryGetValue(definition.Name, out SpriteVisualPart[]? parts) || parts == null)
            {
                throw new InvalidDataException($"Missing reserve tank frame {definition.Name}.");
            }

            compositions.Add(definition.Id, MenuSpriteCompiler.Compile(parts, definition.Name));
        }

        // The checked palette, 0 to 7, is stored as SpriteSet.
        return new PauseReserveTankSourcePresentation(anchors, compositions, document.Palette);
    }

    public static void Write(Stream output, PauseReserveTankDocument document)
    {
        byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<PauseReserveTankDocument>(ArtworkJson.Options));
        // The whole buffer is written in one call, and the stream is neither flushed nor closed
        // here.
        output.Write(bytes);
    }
}
