/*
 * Builds and caches the character data for Samus's body sprite from per-picture tile transfers.
 * The constructor copies the transfer map and checks each transfer's sizes against its planar
 * bytes. It also requires every top and bottom picture named by any pose frame to be present, so
 * lookups for those pictures cannot fail later. BodyArtwork joins a top and bottom picture pair
 * into one character buffer through CopyHalves and caches it under a value-equal key. A separate
 * static map gives fixed shades for the two crystal-flash poses.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// VRAM-native body artwork after ROM palette pointers and tileset windows are resolved.
/// Downstream renderers write these complete planar characters directly.
/// </summary>
public sealed partial class SamusBodyCharacterArtwork
{
    public const int TilesPerDefinition = 16;
    /// <summary>
    /// Upper limit in bytes on the two parts of one transfer combined, checked in the constructor.
    /// </summary>
    public const int BytesPerDefinitionSlot = 0x0200;
    internal const int BodyCharacterCount = 32;
    /// <summary>
    /// Character offset of the bottom picture within each 16-character row. The top picture starts
    /// at 0, so a first part of 8 characters (256 bytes) fills the row's left half.
    /// </summary>
    private const int HalfRowCharacters = 8;
    internal readonly Dictionary<SamusBodyPicture, SamusBodyTileTransfer> pictures;
    private readonly ConcurrentDictionary<
        BodyHalvesVariant, SpriteArtwork
    > bodyArtwork = [];

    public SamusBodySources Body { get; }
    internal SamusBodyCharacterArtwork(
        SamusBodySources body,
        IReadOnlyDictionary<SamusBodyPicture, SamusBodyTileTransfer> pictures)
    {
        Body = Ensure.NotNull(body);
        // ToDictionary makes a private copy, so later changes to the caller's map cannot bypass
        // the checks below.
        this.pictures = Ensure.NotNull(pictures).ToDictionary();
        foreach (var (picture, transfer) in this.pictures)
        {
            // Rejects a transfer whose parts total more than 512 bytes, are not a whole number of
            // 32-byte characters, or disagree with the planar length; sizes 0x100 and 0x60 pass as
            // 352 bytes, or 11 characters.
            if (transfer is null || transfer.FirstSize == 0 ||
                transfer.FirstSize + transfer.SecondSize >
                BytesPerDefinitionSlot ||
                (transfer.FirstSize + transfer.SecondSize) %
                    BodyCharacterCount != 0 ||
                transfer.Planar.Length !=
                    transfer.FirstSize + transfer.SecondSize)
                throw new InvalidDataException(
                    $"Samus body picture {picture.Name} has invalid tile data.");
        }
        foreach (SamusBodyPicture? required in body.Frames.Values
            .SelectMany(pose => pose.Values)
            .SelectMany(frame => new[] {
                frame.Pictures.Top,
                frame.Pictures.Bottom
            }))
        {
            // A null half is allowed and skipped; only named pictures must be installed.
            if (required is { } picture && !this.pictures.ContainsKey(picture))
                throw new InvalidDataException(
                    $"Samus body picture {picture.Name} is absent from installed art.");
        }
    }
    public static SamusBodyCharacterArtwork Create(
        SamusBodyArtworkParts parts,
        IReadOnlyDictionary<SamusBodyPicture, SamusBodyTileTransfer> pictures)
    {
        Ensure.NotNull(parts);
        return new SamusBodyCharacterArtwork(new SamusBodySources(parts), pictures);
    }

    /// <summary>
    /// Characters are generated on first access and cached until replacement art
    /// creates a replacement artwork object.
    /// </summary>
    public SpriteArtwork BodyArtwork(
        SamusBodyPicture? topPicture,
        SamusBodyPicture? bottomPicture) => bodyArtwork.GetOrAdd(
        new BodyHalvesVariant(
            topPicture,
            bottomPicture
        ),
        key =>
        {
            // Buffer of 1024 bytes: two rows of 16 characters at 32 bytes each. Any half passed as
            // null leaves its characters zero.
            var characters = new byte[2 * TilesPerDefinition * BodyCharacterCount];
            // The record key compares by value, so equal picture pairs reuse one artwork. Under
            // concurrent first access the factory may run more than once, but only one result is
            // stored.
            if (key.Top is { } topId)
                CopyHalves(Transfer(topId), characters, 0);
            if (key.Bottom is { } bottomId)
                CopyHalves(Transfer(bottomId), characters, HalfRowCharacters);
            return new(
                new SpriteArtworkId(
                    SpriteArtworkKind.SamusBody,
                    key
                ),
                characters
            );
        }
    );

    /// <summary>
    /// Throws for a picture missing from the map; the constructor guarantees presence only for
    /// pictures that some frame names.
    /// </summary>
    internal SamusBodyTileTransfer Transfer(SamusBodyPicture picture) =>
        pictures.TryGetValue(picture, out var definition)
            ? definition
            : throw new InvalidDataException(
                $"Samus body picture {picture.Name} is absent from installed art.");

    private static void CopyHalves(
        SamusBodyTileTransfer definition,
        byte[] characters,
        int firstCharacter)
    {
        // The first FirstSize bytes go to the first row at firstCharacter, and the rest to the
        // second row 16 characters later. For the bottom half with FirstSize 0x100, that is byte
        // offsets 256 and 768.
        var source = definition.Planar.Span;
        source[..definition.FirstSize].CopyTo(
            characters.AsSpan(firstCharacter * 32));
        source[definition.FirstSize..].CopyTo(
            characters.AsSpan((firstCharacter + TilesPerDefinition) * 32));
    }

    private sealed record BodyHalvesVariant(
        SamusBodyPicture? Top,
        SamusBodyPicture? Bottom
    ) : SpriteArtworkVariant;
}

internal static partial class SamusBodyColouringDefinitions
{
    /// <summary>
    /// Documented body plan shades for the two shine-spark frames that omit BODYCOLs.
    /// </summary>
    private static readonly PictureShade[] CrystalFlash = [
        SamusShades.CrystalFlashBody[0],
        SamusShades.CrystalFlashBubble[0]];
    /// <summary>
    /// Both crystal-flash poses share the same array instance, so changing an element affects both.
    /// </summary>
    internal static IReadOnlyDictionary<SamusPoseId, PictureShade[]> Poses { get; } =
        new Dictionary<SamusPoseId, PictureShade[]> {
            [SamusPoseId.CrystalFlashRightPose] = CrystalFlash,
            [SamusPoseId.CrystalFlashLeftPose] = CrystalFlash
        };
}
