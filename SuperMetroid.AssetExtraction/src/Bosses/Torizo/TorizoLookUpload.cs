/*
 * Tables of tile-byte uploads for each Torizo artwork look, plus ordered look sequences built from
 * those tables. Each upload names a tile page, a start byte in that page, a byte count and a first
 * character. In every entry here the count is 10 and the first character equals the page byte, so
 * a block keeps its position. A look's upload list is a fixed body block at 390, then a chest
 * group, then blocks 190, 200, 210, 220 and 320, then the dark eye block followed by one eye
 * block. The Original and Golden looks differ only in the chest group and the final eye block.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Torizo;
namespace SuperMetroid.AssetExtraction.Bosses.Torizo;

internal readonly partial record struct TorizoLookUpload(
    TorizoTilePage Page,
    int PageByte,
    int ByteCount,
    int FirstCharacter) : IStateGraphNode;

internal static partial class TorizoLookUploadDefinitions
{
    /// <summary>
    /// Page bytes 0–9 go to characters 0–9. Every eye-glow look uploads this block second to last.
    /// Only its last block changes, so OriginalDark and GoldenDark upload it twice. ToggleOpening
    /// builds an equal value, because record struct equality compares fields.
    /// </summary>
    private static TorizoLookUpload EyesDarkUpload { get; } = new(TorizoTilePage.StatueCrumble, 0, 10, 0);
    /// <summary>
    /// Bytes 10–19 go to characters 10–19. This is the last upload of OriginalFaint and
    /// GoldenFaint.
    /// </summary>
    private static TorizoLookUpload EyesGlowingFaintlyUpload { get; } = new(TorizoTilePage.StatueCrumble, 10, 10, 10);
    /// <summary>
    /// Bytes 20–29 go to characters 20–29. For example, OriginalBright ends with the dark block at
    /// 0 and then this one.
    /// </summary>
    private static TorizoLookUpload EyesGlowingBrightlyUpload { get; } = new(TorizoTilePage.StatueCrumble, 20, 10, 20);
    /// <summary>
    /// Bytes 30–39 go to characters 30–39. This is the last upload of OriginalFull and GoldenFull.
    /// </summary>
    private static TorizoLookUpload EyesGlowingFullyUpload { get; } = new(TorizoTilePage.StatueCrumble, 30, 10, 30);
    /// <summary>
    /// Three consecutive blocks covering bytes 40–69, spread after the 390 block in the four
    /// Original looks. That gives each of those looks 1 + 3 + 4 + 1 + 2 = 11 uploads.
    /// </summary>
    private static TorizoLookUpload[] ChestPartingUploads { get; } =
    [
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 40, 10, 40),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 50, 10, 50),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 60, 10, 60),
    ];
    /// <summary>
    /// Four consecutive blocks covering bytes 70–109, spread into the four Golden looks in place of
    /// the three parting blocks. That gives those looks 12 uploads each.
    /// </summary>
    private static TorizoLookUpload[] ChestHalfOpenUploads { get; } =
    [
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 70, 10, 70),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 80, 10, 80),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 90, 10, 90),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 100, 10, 100),
    ];
    /// <summary>
    /// Six consecutive 10-byte blocks covering page bytes 110–169, each sent to the character of
    /// the same number.
    /// </summary>
    private static TorizoLookUpload[] ChestOpenUploads { get; } =
    [
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 110, 10, 110),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 120, 10, 120),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 130, 10, 130),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 140, 10, 140),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 150, 10, 150),
        new TorizoLookUpload(TorizoTilePage.StatueCrumble, 160, 10, 160),
    ];
    /// <summary>Original uploads by recovered semantic look.</summary>
    internal static readonly IReadOnlyDictionary<TorizoArtworkLook,
            TorizoLookUpload[]> Uploads
        = new Dictionary<TorizoArtworkLook, TorizoLookUpload[]>
    {
        [TorizoArtworkLook.OriginalDark] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 390, 10, 390),
            ..ChestPartingUploads,
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 190, 10, 190),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 200, 10, 200),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 210, 10, 210),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 220, 10, 220),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 320, 10, 320),
            EyesDarkUpload,
            EyesDarkUpload,
        ],
        [TorizoArtworkLook.OriginalFaint] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 390, 10, 390),
            ..ChestPartingUploads,
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 190, 10, 190),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 200, 10, 200),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 210, 10, 210),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 220, 10, 220),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 320, 10, 320),
            EyesDarkUpload,
            EyesGlowingFaintlyUpload,
        ],
        [TorizoArtworkLook.OriginalBright] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 390, 10, 390),
            ..ChestPartingUploads,
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 190, 10, 190),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 200, 10, 200),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 210, 10, 210),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 220, 10, 220),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 320, 10, 320),
            EyesDarkUpload,
            EyesGlowingBrightlyUpload,
        ],
        [TorizoArtworkLook.OriginalFull] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 390, 10, 390),
            ..ChestPartingUploads,
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 190, 10, 190),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 200, 10, 200),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 210, 10, 210),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 220, 10, 220),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 320, 10, 320),
            EyesDarkUpload,
            EyesGlowingFullyUpload,
        ],
        [TorizoArtworkLook.GoldenDark] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 390, 10, 390),
            ..ChestHalfOpenUploads,
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 190, 10, 190),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 200, 10, 200),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 210, 10, 210),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 220, 10, 220),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 320, 10, 320),
            EyesDarkUpload,
            EyesDarkUpload,
        ],
        [TorizoArtworkLook.GoldenFaint] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 390, 10, 390),
            ..ChestHalfOpenUploads,
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 190, 10, 190),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 200, 10, 200),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 210, 10, 210),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 220, 10, 220),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 320, 10, 320),
            EyesDarkUpload,
            EyesGlowingFaintlyUpload,
        ],
        [TorizoArtworkLook.GoldenBright] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 390, 10, 390),
            ..ChestHalfOpenUploads,
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 190, 10, 190),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 200, 10, 200),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 210, 10, 210),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 220, 10, 220),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 320, 10, 320),
            EyesDarkUpload,
            EyesGlowingBrightlyUpload,
        ],
        [TorizoArtworkLook.GoldenFull] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 390, 10, 390),
            ..ChestHalfOpenUploads,
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 190, 10, 190),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 200, 10, 200),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 210, 10, 210),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 220, 10, 220),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 320, 10, 320),
            EyesDarkUpload,
            EyesGlowingFullyUpload,
        ],
        [TorizoArtworkLook.ToggleOpening] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 0, 10, 0),
        ],
        [TorizoArtworkLook.ExtendRight] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 270, 10, 270),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 280, 10, 280),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 290, 10, 290),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 300, 10, 300),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 310, 10, 310),
        ],
        [TorizoArtworkLook.ExtendLeft] = [
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 240, 10, 240),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 250, 10, 250),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 260, 10, 260),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 300, 10, 300),
            new TorizoLookUpload(TorizoTilePage.StatueCrumble, 310, 10, 310),
        ],
    };
    /// <summary>
    /// Five steps: ToggleOpening, then ExtendRight and ExtendLeft twice in alternation.
    /// ToggleOpening uploads only block 0. ExtendRight uploads 270, 280 and 290, and ExtendLeft
    /// uploads 240, 250 and 260. Both end with the same blocks 300 and 310, so each switch changes
    /// just their first three blocks.
    /// </summary>
    internal static readonly TorizoArtworkLook[] BombSequence =
    [
        TorizoArtworkLook.ToggleOpening,
        TorizoArtworkLook.ExtendRight,
        TorizoArtworkLook.ExtendLeft,
        TorizoArtworkLook.ExtendRight,
        TorizoArtworkLook.ExtendLeft,
    ];
    /// <summary>
    /// The six eye-glow looks other than the two Dark ones, Original before Golden and faint before
    /// full within each. Each list ends with the dark eye block and one glowing eye block.
    /// </summary>
    internal static readonly TorizoArtworkLook[] BombEncounterLooks =
    [
        TorizoArtworkLook.OriginalFaint,
        TorizoArtworkLook.OriginalBright,
        TorizoArtworkLook.OriginalFull,
        TorizoArtworkLook.GoldenFaint,
        TorizoArtworkLook.GoldenBright,
        TorizoArtworkLook.GoldenFull,
    ];
    /// <summary>
    /// All eight eye-glow looks, going dark, faint, bright, full for Original and then for Golden.
    /// Within one half, neighbouring looks differ only in their last eye upload. Going from
    /// OriginalFull to GoldenDark swaps the chest group from three blocks at 40–69 to four at
    /// 70–109, and the last eye block drops back to 0.
    /// </summary>
    internal static readonly TorizoArtworkLook[] GoldenSequence =
    [
        TorizoArtworkLook.OriginalDark,
        TorizoArtworkLook.OriginalFaint,
        TorizoArtworkLook.OriginalBright,
        TorizoArtworkLook.OriginalFull,
        TorizoArtworkLook.GoldenDark,
        TorizoArtworkLook.GoldenFaint,
        TorizoArtworkLook.GoldenBright,
        TorizoArtworkLook.GoldenFull,
    ];
}
