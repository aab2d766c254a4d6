/*
 * Builds the room palette-FX presentation JSON from the cartridge. For each catalogued program,
 * colour frames are read through the bus and keyed by the program key with ordinal comparison, so
 * duplicate keys make ToDictionary throw. The result is serialized as version 21 for
 * RoomPaletteFxPresentationFile.Read to validate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Fx;

public sealed partial record RoomPaletteFxPresentationDocument
{
    public required int Version { get; init; }
    /// <summary>
    /// Each program maps to an array of frames, and each frame is an array of colours whose length
    /// must equal the run's colours per frame.
    /// </summary>
    public required Dictionary<string, PaletteRgb5[][]> Programs { get; init; }
}

internal static partial class RoomPaletteFxPresentationExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        using MemoryStream stream = new();
        // Only each program's first run is written. Read checks every run against these same
        // frames, so later runs must have the same frame and colour counts.
        RoomPaletteFxPresentationFile.Write(stream, new RoomPaletteFxPresentationDocument
        {
            Version = 21,
            Programs = RoomPaletteFxPrograms.All.ToDictionary(
                program => program.Key,
                program => Read(program.Runs[0].Frames),
                StringComparer.Ordinal)
        });
        return stream.ToArray();

        // This local helper captures bus, so the dictionary projection only has to pass each frame
        // description.
        PaletteRgb5[][] Read(PaletteFxColorFrames colorFrames)
            => PaletteFxColorExtraction.ReadFrames(bus, colorFrames);
    }
}
