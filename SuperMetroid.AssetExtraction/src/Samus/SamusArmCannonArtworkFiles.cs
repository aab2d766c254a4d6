/*
 * Reads Samus's arm-cannon data from a cartridge address space and writes it as an import folder
 * holding a tile picture and an artwork document, then offers loaders that read those files back.
 * Extract gathers pose offsets, raw drawing bytes, per-direction sprite attributes and cover
 * orientations, and checks each direction's tile list before any file is written. LoadForImport
 * must run first, because LoadCoverCharacters takes its artwork. Install and Load share a separate
 * layout JSON file.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class SamusArmCannonArtworkFiles
{
    public static void Extract(ISnesAddressSpace bus, string importData)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);

        // CreateDirectory does not fail when the folder already exists, so extracting again over
        // an earlier folder works.
        Directory.CreateDirectory(importData);

        // Each pose's pointer comes from a table with two bytes per pose. It is rebased by the
        // constant that starts the drawing-data read below, so a descriptor becomes an index into
        // DrawingData: a pointer equal to that constant gives 0.
        var poseDescriptors = SamusPoseNumbers.RecordedPoses
            .ToDictionary(
                pose => pose,
                pose => RomDataReader.ReadWordFixedBank(bus, SamusSourceDefinitions.PoseDrawingDataPointers.Value
                                                 + SamusPoseNumbers.Number(pose) * 2) - 0xC9D9);
        // In this address, + binds tighter than |, so the bank is ORed onto the summed offset.
        var drawingData = Enumerable.Range(0, SamusArmCannonArtworkFormat.DrawingDataByteCount)
            .Select<int, int>(index => bus.ReadCartridgeByte(SamusSourceDefinitions.MovementBank.Value
                                                    | 0xC9D9 + index))
            .ToArray();

        // Sprite attributes are indexed by the direction's aim position.
        var coverAppearances = SamusProjectileDirectionCodec.InAimOrder
            .ToDictionary(
                direction => direction,
                direction => SpriteVisualPiece.FromSpritePart(
                    new SnesObjAttributeWord(RomDataReader.ReadWordFixedBank(bus, SamusSourceDefinitions.ArmCannonSpriteAttributes.Value + SamusProjectileDirectionCodec.ToAimIndex(direction) * 2)).ToSinglePart(),
                    16));
        // Each direction's tile list is checked here, and one bad list throws before anything is
        // written.
        var coverOrientations = SamusProjectileDirectionCodec.InAimOrder
            .ToDictionary(
                direction => direction,
                direction => CoverOrientation(bus, direction));

        var document = new SamusArmCannonArtworkDocument
        {
            Version = SamusArmCannonArtworkFormat.Version,
            PoseDescriptors = poseDescriptors,
            DrawingData = drawingData,
            CoverAppearances = coverAppearances,
            CoverOrientations = coverOrientations,
        };

        // Each tile source gives 32 consecutive bytes from the character data bank, and source
        // order sets each tile's place in the picture.
        var tileBytes = ArmCannonTileSources.InSourceOrder
            .SelectMany(tile => Enumerable.Range(0, 32).Select(offset => bus.ReadCartridgeByte(
                SamusSourceDefinitions.CharacterDataBank.Value | (ArmCannonTileSources.Source(tile) + offset))))
            .ToArray();
        var characters = SnesGraphics.DecodePlanarTiles(tileBytes, 4, 12, out var extent);
        using var pngStream = new MemoryStream();
        IndexedPng.Write(pngStream, extent, characters, SnesGraphics.DiagnosticPalette(16));
        byte[] pngBytes = pngStream.ToArray();
        byte[] artworkBytes = SamusArmCannonSourceArtwork.Write(document);

        // Both files are written only after every read and check has passed.
        File.WriteAllBytes(Path.Combine(importData, SamusArmCannonArtworkFormat.TileFileName), pngBytes);
        File.WriteAllBytes(Path.Combine(importData, SamusArmCannonArtworkFormat.ArtworkFileName), artworkBytes);
    }

    // A direction's tile list must upload no tile at its first frame; every
    // opening frame after it must name the matching frame of one and the
    // same cover orientation.
    private static SamusArmCannonCoverOrientation CoverOrientation(ISnesAddressSpace bus,
        SamusProjectileDirection direction)
    {
        // The direction's tile-list pointer comes from a word table indexed by aim position.
        var list = RomDataReader.ReadWordFixedBank(bus,
            SamusSourceDefinitions.TileListPointers.Value + SamusProjectileDirectionCodec.ToAimIndex(direction) * 2);
        // Entries are words in the movement bank, so frame n is read at list + 2n.
        int FrameList(int frame) => RomDataReader.ReadWordFixedBank(bus,
            SamusSourceDefinitions.MovementBank.Value | (list + frame * 2));
        if (FrameList(0) != 0)
        {
            throw new InvalidDataException($"Arm-cannon direction {direction} uploads a closed-cover tile.");
        }

        SamusArmCannonCoverOrientation Orientation(SamusArmCannonCoverFrame frame)
        {
            // The cover frame is first mapped to its cartridge frame index. The word found there
            // must decode to an installed tile that carries this same frame, so a list that names
            // frames out of order fails here.
            int source = FrameList(SamusArmCannonCoverFrameCodec.CartridgeFrame(frame));
            if (!ArmCannonTileSources.TryDecode(source, out var tile))
            {
                throw new InvalidDataException(
                    $"Arm-cannon direction {direction} names cover source ${source:X4}, which is no installed tile.");
            }

            if (tile.Frame != frame)
            {
                throw new InvalidDataException(
                    $"Arm-cannon direction {direction} does not open one orientation's cover pictures in order.");
            }

            return tile.Orientation;
        }

        // Example: if the opening frames decode to orientations A, A, B, the check below throws at
        // B. An empty opening order throws before opened[0] is read.
        var opened = SamusArmCannonCoverFrameCodec.InOpeningOrder.Select(Orientation).ToArray();
        if (opened.Length == 0)
        {
            throw new InvalidDataException($"Arm-cannon direction {direction} opens no cover picture.");
        }

        if (opened.Any(orientation => orientation != opened[0]))
        {
            throw new InvalidDataException(
                $"Arm-cannon direction {direction} does not open one orientation's cover pictures in order.");
        }

        return opened[0];
    }

    /// <summary>
    /// Writes under the same file name that Load reads, so the two methods meet in one file.
    /// </summary>
    internal static void Install(string directory, SamusArmCannonLayout layout)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        Ensure.NotNull(layout);
        File.WriteAllBytes(Path.Combine(directory, SamusArmCannonArtworkFormat.JsonFileName), layout.Write());
    }

    public static SamusArmCannonLayout Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        return SamusArtworkFile.Read(Path.Combine(directory, SamusArmCannonArtworkFormat.JsonFileName))
            .Compile(SamusArmCannonLayout.Read);
    }

    /// <summary>
    /// Reads the artwork document that Extract wrote and rebuilds source artwork from its
    /// placement.
    /// </summary>
    public static SamusArmCannonSourceArtwork LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        return SamusArmCannonSourceArtwork.FromPlacement(SamusArtworkFile
            .Read(Path.Combine(importData, SamusArmCannonArtworkFormat.ArtworkFileName))
            .Compile(SamusArmCannonSourceArtwork.LoadPlacement));
    }

    public static SamusArmCannonCoverCharacters LoadCoverCharacters(SamusArmCannonSourceArtwork cannon,
        string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        var tilesPng = SamusArtworkFile.Read(Path.Combine(importData, SamusArmCannonArtworkFormat.TileFileName));
        // The picture is read back as an atlas page with 384 passed to the reader, then split per
        // cover tile by the SamusArmCannonCoverCharacters constructor.
        var page = tilesPng.Compile(stream => RoomCharacterAtlasPng.Read(stream, 384));
        return new SamusArmCannonCoverCharacters(cannon, page);
    }
}
