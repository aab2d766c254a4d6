using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installs a room-object family's frames as one JSON file of the block words each frame's
/// cartridge draw list writes, and reads them back as the pictures the game draws them with.
/// </summary>
/// <remarks>
/// A draw list in bank $84 is a run after run: a header word (bit 15 set for a vertical run, the
/// low 15 bits its block count), that many level block words, then either the signed X and Y
/// offsets of the next run's start from the object's origin or a zero word that ends the list.
/// The layout of each run comes from the family; the cartridge gives the words, and its headers
/// and continuations must agree with the layout.
/// </remarks>
internal static partial class RoomObjectFrameImageFiles
{
    /// <summary>The version written in every frame file; a file of another version is refused.</summary>
    internal const int Version = 1;

    private const byte DrawListBank = 0x84;

    /// <summary>One installed family: its name and each frame's run words under the frame's id.</summary>
    internal sealed record Document(int Version, string Family, Dictionary<string, ushort[][]> Frames);

    /// <summary>
    /// A family whose frames are the draws of <paramref name="lists"/>, in their order, each named
    /// on disk by <paramref name="visualId"/>.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> DrawFamily(
        string fileName,
        string name,
        IEnumerable<RoomObjectDrawLists.DrawList> lists,
        Func<RoomObjectDraw, string> visualId)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(fileName);
        ArgumentException.ThrowIfNullOrWhiteSpace(name);
        Ensure.NotNull(lists, nameof(lists));
        Ensure.NotNull(visualId, nameof(visualId));
        return new RoomObjectFrameFamily<RoomObjectDraw>(
            fileName,
            name,
            [.. lists.Select(list => new RoomObjectFamilyFrame<RoomObjectDraw>(list.Draw, RoomObjectFrameLayout.Of(list), visualId(list.Draw)))]);
    }

    /// <summary>Reads every frame of <paramref name="family"/> from the cartridge and writes its file into <paramref name="directory"/>.</summary>
    internal static void Extract<TFrame>(ISnesAddressSpace bus, string directory, RoomObjectFrameFamily<TFrame> family)
    {
        Ensure.NotNull(bus, nameof(bus));
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        Ensure.NotNull(family, nameof(family));
        var frames = new Dictionary<string, ushort[][]>(StringComparer.Ordinal);
        foreach (RoomObjectFamilyFrame<TFrame> frame in family.Frames)
        {
            if (!frames.TryAdd(frame.Id, ReadRuns(bus, frame.Layout)))
                throw new InvalidDataException($"{family.Name} frames share the id '{frame.Id}'.");
        }

        Directory.CreateDirectory(directory);
        File.WriteAllBytes(
            Path.Combine(directory, family.FileName),
            JsonSerializer.SerializeToUtf8Bytes(new Document(Version, family.Name, frames), AssetExtractionJson.Info<Document>(ArtworkJson.Options)));
    }

    /// <summary>Reads the frame file of <paramref name="family"/> from <paramref name="directory"/>.</summary>
    internal static RoomObjectFrameImages<TFrame> Load<TFrame>(string directory, RoomObjectFrameFamily<TFrame> family)
        where TFrame : notnull
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        Ensure.NotNull(family, nameof(family));
        string path = Path.Combine(directory, family.FileName);
        Document document = JsonAssetDocument.Read<Document>(File.ReadAllBytes(path), ArtworkJson.Options, $"{family.Name} frame file {path}");
        if (document.Version != Version)
            throw new InvalidDataException($"{family.Name} frame file {path} has version {document.Version}, not {Version}.");
        if (document.Frames is null)
            throw new InvalidDataException($"{family.Name} frame file {path} lists no frames.");

        var images = new Dictionary<TFrame, RoomObjectFrameImage>();
        foreach (RoomObjectFamilyFrame<TFrame> frame in family.Frames)
        {
            if (!document.Frames.TryGetValue(frame.Id, out ushort[][]? runs))
                throw new InvalidDataException($"{family.Name} frame file {path} has no frame '{frame.Id}'.");
            images.Add(frame.Frame, Image(frame.Layout, runs, $"{family.Name} frame '{frame.Id}'"));
        }

        if (document.Frames.Count != family.Frames.Count)
            throw new InvalidDataException($"{family.Name} frame file {path} holds {document.Frames.Count} frames, not {family.Frames.Count}.");
        return new RoomObjectFrameImages<TFrame>(images);
    }

    /// <summary>The block words of each run of one frame's cartridge draw list, checked against its layout.</summary>
    internal static ushort[][] ReadRuns(IImportCartridgeSource bus, RoomObjectFrameLayout layout)
    {
        var address = new SnesAddress(DrawListBank, RoomObjectDrawAddressCodec.Of(layout.Draw));
        ReadOnlySpan<RoomObjectDrawLists.Run> runs = layout.Runs.Span;
        var words = new ushort[runs.Length][];
        int at = 0;
        for (int run = 0; run < runs.Length; run++)
        {
            ushort header = bus.ReadWordFixedBank(address.AddWithinBank(at));
            ushort expected = RoomObjectRunHeaderCodec.Encode(runs[run].Direction, runs[run].Count);
            if (header != expected)
                throw new InvalidDataException($"The draw list of {layout.Draw} at {address} has run header ${header:X4} for run {run}, not ${expected:X4}.");
            at += 2;
            words[run] = new ushort[runs[run].Count];
            for (int cell = 0; cell < words[run].Length; cell++, at += 2)
                words[run][cell] = bus.ReadWordFixedBank(address.AddWithinBank(at));

            ushort next = bus.ReadWordFixedBank(address.AddWithinBank(at));
            ushort expectedNext = RoomObjectRunContinuationCodec.Encode(layout, run);
            if (next != expectedNext)
                throw new InvalidDataException($"The draw list of {layout.Draw} at {address} continues with ${next:X4} after run {run}, not ${expectedNext:X4}.");
            at += 2;
        }

        return words;
    }

    /// <summary>The picture a frame's run words draw: each word's block and flips at its cell.</summary>
    internal static RoomObjectFrameImage Image(RoomObjectFrameLayout layout, ushort[][] runs, string what)
    {
        ReadOnlySpan<RoomObjectDrawLists.Run> layoutRuns = layout.Runs.Span;
        if (runs is null || runs.Length != layoutRuns.Length)
            throw new InvalidDataException($"{what} lists {runs?.Length ?? 0} runs, not {layoutRuns.Length}.");
        var cells = new Dictionary<Offset16<RoomBlocks>, RoomBlockAppearance>();
        for (int run = 0; run < runs.Length; run++)
        {
            if (runs[run] is null || runs[run].Length != layoutRuns[run].Count)
                throw new InvalidDataException($"{what} run {run} holds {runs[run]?.Length ?? 0} blocks, not {layoutRuns[run].Count}.");
            for (int cell = 0; cell < runs[run].Length; cell++)
                cells[layoutRuns[run].CellAt(cell)] = RoomLevelWordCodec.DecodeAppearance(runs[run][cell]);
        }

        return new RoomObjectFrameImage(cells);
    }
}
