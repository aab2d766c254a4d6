using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Title;

public sealed partial record TitlePaletteDocument : IStateGraphNode
{
    /// <summary>
    /// Format number: Read accepts only 3, and Extract always writes 3.
    /// </summary>
    public required int Version { get; init; }
    /// <summary>
    /// Static palette: Read requires exactly 256 entries, each with components in 0..31, and entry
    /// i becomes colour i of the presentation.
    /// </summary>
    public required PaletteRgb5[] Colors { get; init; }
    /// <summary>
    /// One row per animation frame: Read checks the row count against the tube-light definition's
    /// FrameCount and each row's length against its ColorsPerFrame.
    /// </summary>
    public required PaletteRgb5[][] BabyMetroidTubeLight { get; init; }
    /// <summary>
    /// Same frame-by-colour layout as the tube-light table, checked against the displays
    /// definition.
    /// </summary>
    public required PaletteRgb5[][] FlickeringDisplays { get; init; }
    /// <summary>
    /// Checked by SkipColour on read, and the same 0..31 range applies to each component.
    /// </summary>
    public required PaletteRgb5 SkipCopyrightWhite { get; init; }
    public required PaletteRgb5 SkipCopyrightTint { get; init; }
    /// <summary>
    /// The registry calls this entry point to write the node, and it writes only the record's own
    /// fields because the record declares no base type.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument(IStateGraphWriter __writer)
    {
        // Declares six fields, and each Field marker is followed by its value; the reading
        // constructor consumes them in exactly this order, so adding or reordering a property
        // means changing both sides.
        __writer.Fields(6);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_0);
        __writer.WriteScalar(Version);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_1);
        __writer.Write(Colors);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_2);
        __writer.Write(BabyMetroidTubeLight);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_3);
        __writer.Write(FlickeringDisplays);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_4);
        __writer.Write(SkipCopyrightWhite);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_5);
        __writer.Write(SkipCopyrightTint);
    }
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument(IStateGraphVisitor __visitor)
    {
        // Only the five members holding PaletteRgb5 values are reported as children; Version is a
        // scalar and has no node to visit.
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_1, Colors);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_2, BabyMetroidTubeLight);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_3, FlickeringDisplays);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_4, SkipCopyrightWhite);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_5, SkipCopyrightTint);
    }
    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument(__visitor);
    }
    /// <summary>
    /// Used by object initializers such as the one in Extract.
    /// </summary>
    public TitlePaletteDocument() { }
    /// <summary>
    /// SetsRequiredMembers lets this reader-based constructor stand in for the required properties,
    /// because it assigns all six itself.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private TitlePaletteDocument(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any field is read, and the fields are then
        // read in the order the writer emitted them.
        __reader.Created(this);
        __reader.Fields(6);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_0);
        Version = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_1);
        Colors = __reader.Read<global::SuperMetroid.AssetExtraction.Artwork.PaletteRgb5[]>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_2);
        BabyMetroidTubeLight = __reader.Read<global::SuperMetroid.AssetExtraction.Artwork.PaletteRgb5[][]>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_3);
        FlickeringDisplays = __reader.Read<global::SuperMetroid.AssetExtraction.Artwork.PaletteRgb5[][]>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_4);
        SkipCopyrightWhite = __reader.Read<global::SuperMetroid.AssetExtraction.Artwork.PaletteRgb5>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_5);
        SkipCopyrightTint = __reader.Read<global::SuperMetroid.AssetExtraction.Artwork.PaletteRgb5>();
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is registered for this type.
        if (!__registry.Begin(typeof(TitlePaletteDocument)))
        {
            return;
        }
        // Binds the stable name to the writer, to a factory that calls the private reader
        // constructor with a default restore value, and to the visitor; no packed schema is given.
        __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument(__writer), static __reader => new TitlePaletteDocument(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument(__visitor), packedSchema: null);
        // Registers the array shapes behind Colors and the two jagged frame tables.
        __registry.Array<global::SuperMetroid.AssetExtraction.Artwork.PaletteRgb5>();
        __registry.Array<global::SuperMetroid.AssetExtraction.Artwork.PaletteRgb5[]>();
    }
    /// <summary>
    /// Each descriptor pairs the type name with one property name and is shared by the writer, the
    /// reader and the visitor.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument", "Version");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument", "Colors");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument", "BabyMetroidTubeLight");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument", "FlickeringDisplays");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument", "SkipCopyrightWhite");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitlePaletteDocument_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteDocument", "SkipCopyrightTint");
}

internal static partial class TitlePaletteExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);

        var palettes = new SnesCgram();
        // Loads palette data from the fixed cartridge address 0x8CE1E9 into a fresh CGRAM, with
        // the length passed as 256.
        CartridgePaletteImporter.LoadToCgram(palettes, bus, 0x8CE1E9, length: 256);

        // Converts each entry of the CGRAM palette image to PaletteRgb5, the form the document
        // stores.
        var colors = new CgramPalettes(palettes).Image.SelectToArray(PaletteRgb5.From);

        // The document is serialised into memory, and ToArray copies the bytes out before the
        // using disposes the stream.
        using var stream = new MemoryStream();
        // The animated tables are read from the bus through each definition's ColorFrames, while
        // the skip colours are fixed values converted with PaletteRgb5.From.
        TitlePaletteFile.Write(stream, new TitlePaletteDocument
        {
            Version = 3,
            Colors = colors,
            BabyMetroidTubeLight = PaletteFxColorExtraction.ReadFrames(
                bus,
                TitleScreenAmbientPaletteFxColorDefinitions.TubeLight.ColorFrames),
            FlickeringDisplays = PaletteFxColorExtraction.ReadFrames(
                bus,
                TitleScreenAmbientPaletteFxColorDefinitions.Displays.ColorFrames),
            SkipCopyrightWhite = PaletteRgb5.From(TitleSkipCopyrightColours.White),
            SkipCopyrightTint = PaletteRgb5.From(TitleSkipCopyrightColours.Tint)
        });
        return stream.ToArray();
    }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TitlePaletteExtractor)))
        {
            return;
        }

        __registry.Name(typeof(TitlePaletteExtractor), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteExtractor"));
    }
}

public static partial class TitlePaletteFile
{
    /// <summary>
    /// Validates everything before building the presentation, so any bad field ends in an
    /// InvalidDataException and no partial result is returned.
    /// </summary>
    public static TitlePalettePresentation Read(Stream json)
    {
        var document = JsonAssetDocument.Read<TitlePaletteDocument>(
            json,
            ArtworkJson.Options,
            "title palette presentation");

        // A document at version 2, or one with 255 colours, fails here with one message that
        // states both requirements.
        if (document.Version is not 3 || document.Colors is null || document.Colors.Length is not 256)
        {
            throw new InvalidDataException(
                "Title palette requires version " + 3 + " and " + 256 + " RGB5 colors.");
        }

        var colors = new RgbColor[256];
        for (var i = 0; i < colors.Length; i++)
        {
            var color = document.Colors[i];
            // A null entry, or a component outside 0..31 (for example Red = 32 or Blue = -1),
            // throws and names the index i.
            if (color is null || color.Red is < 0 or > 31 || color.Green is < 0 or > 31 || color.Blue is < 0 or > 31)
            {
                throw new InvalidDataException(
                    "Title palette color " + i + " requires RGB components from 0 to 31.");
            }

            colors[i] = color.ToRgbColor();
        }

        // Both animated tables fill one dictionary, and Add throws on an existing key, so two
        // definitions that yield the same key would make Read fail.
        var animatedColors = new Dictionary<PaletteFxColorKey, RgbColor>();
        ReadAnimated(TitleScreenAmbientPaletteFxColorDefinitions.TubeLight, document.BabyMetroidTubeLight, animatedColors);
        ReadAnimated(TitleScreenAmbientPaletteFxColorDefinitions.Displays, document.FlickeringDisplays, animatedColors);

        // The skip colours are checked only after both animated tables have been read
        // successfully.
        return new TitlePalettePresentation(
            [.. colors],
            animatedColors,
            SkipColour(document.SkipCopyrightWhite, "skip copyright white"),
            SkipColour(document.SkipCopyrightTint, "skip copyright tint"));
    }

    /// <summary>
    /// For example, a definition with FrameCount 4 and ColorsPerFrame 2 needs four rows of two
    /// colours each, and adds eight dictionary entries.
    /// </summary>
    private static void ReadAnimated(
        TitleScreenAmbientPaletteFxColorDefinition definition,
        PaletteRgb5[][] frames,
        Dictionary<PaletteFxColorKey, RgbColor> animatedColors)
    {
        // A null table is rejected the same way as a wrong frame count.
        if (frames is null || frames.Length != definition.FrameCount)
        {
            throw new InvalidDataException(
                "Title palette " + definition.Effect + " requires exactly " + definition.FrameCount + " frames.");
        }

        for (var frameIndex = 0; frameIndex < frames.Length; frameIndex++)
        {
            var row = frames[frameIndex];
            // Each row is checked before any of its colours, so a short row fails even if the
            // colours it does hold are valid.
            if (row is null || row.Length != definition.ColorsPerFrame)
            {
                throw new InvalidDataException(
                    "Title palette " + definition.Effect + " frame " + frameIndex + " requires exactly " + definition.ColorsPerFrame + " colors.");
            }

            for (var colorIndex = 0; colorIndex < row.Length; colorIndex++)
            {
                var color = row[colorIndex];
                if (color is null || color.Red is < 0 or > 31 || color.Green is < 0 or > 31 || color.Blue is < 0 or > 31)
                {
                    throw new InvalidDataException(
                        "Title palette " + definition.Effect + " frame " + frameIndex
                        + " color " + colorIndex + " requires RGB components from 0 to 31.");
                }

                // The key comes from the definition, so the frame and colour indices map to
                // whatever key the definition assigns.
                animatedColors.Add(definition.Color(frameIndex, colorIndex), color.ToRgbColor());
            }
        }
    }

    /// <summary>
    /// Applies the same null and 0..31 checks as the static and animated colours, and puts the
    /// caller's name in the error message.
    /// </summary>
    private static RgbColor SkipColour(PaletteRgb5 color, string name)
    {
        if (color is null || color.Red is < 0 or > 31 || color.Green is < 0 or > 31 || color.Blue is < 0 or > 31)
        {
            throw new InvalidDataException("Title " + name + " requires RGB components from 0 to 31.");
        }

        return color.ToRgbColor();
    }

    /// <summary>
    /// Uses type info built on ArtworkJson.Options, the same options Read parses with, and writes
    /// at the stream's current position without flushing or closing it.
    /// </summary>
    public static void Write(Stream json, TitlePaletteDocument document)
    {
        var bytes = JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<TitlePaletteDocument>(ArtworkJson.Options));
        // The whole document is serialised into memory first, so a serialisation error leaves the
        // stream untouched.
        json.Write(bytes);
    }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TitlePaletteFile)))
        {
            return;
        }

        __registry.Name(typeof(TitlePaletteFile), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Title.TitlePaletteFile"));
    }
}

public static partial class TitleScreenAmbientPaletteOwners
{
    /// <summary>
    /// Lists the two ambient definitions, tube light first and displays second.
    /// </summary>
    public static IReadOnlyList<TitleScreenAmbientPaletteFxColorDefinition> All { get; } =
    [
        TitleScreenAmbientPaletteFxColorDefinitions.TubeLight,
        TitleScreenAmbientPaletteFxColorDefinitions.Displays,
    ];
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TitleScreenAmbientPaletteOwners)))
        {
            return;
        }

        __registry.Name(typeof(TitleScreenAmbientPaletteOwners), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Title.TitleScreenAmbientPaletteOwners"));
        // Registers the element type of All as a sequence.
        __registry.Sequence<global::SuperMetroid.AssetExtraction.Frontend.Title.Artwork.TitleScreenAmbientPaletteFxColorDefinition>();
    }
}

internal static partial class TitleSkipCopyrightColours
{
    /// <summary>
    /// Written to the document as SkipCopyrightWhite after conversion with PaletteRgb5.From.
    /// </summary>
    internal static RgbColor White => RgbColor.White;

    /// <summary>
    /// Given as 0, 99, 255 and converted with PaletteRgb5.From before it is stored as
    /// SkipCopyrightTint.
    /// </summary>
    internal static RgbColor Tint => new(0, 99, 255);
    /// <summary>
    /// Registers only the class name, since this static class holds no instance state.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TitleSkipCopyrightColours)))
        {
            return;
        }

        __registry.Name(typeof(TitleSkipCopyrightColours), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Title.TitleSkipCopyrightColours"));
    }
}
