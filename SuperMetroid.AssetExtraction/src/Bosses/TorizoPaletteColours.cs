/*
 * Holds the Torizo's fixed colour tables as private 32-entry arrays and hands them out as
 * read-only spans, so callers can read or copy them but cannot change the shared arrays. The sheet
 * shading code splits the shared table in two. Its first sixteen colours go onto the orb inks
 * starting at 48, and its last sixteen onto the shading inks starting at 112. Each body table is
 * copied with ToArray and laid onto the body inks from 16 onward. The belly glow's fade targets
 * index those copies by ink minus 16.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Torizo;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>The game's Torizo colours.</summary>
internal static partial class TorizoPaletteColours
{
    /// <summary>
    /// Its caller slices this table at index 16: Slice(0, 16) gives the orb colours and Slice(16)
    /// the sixteen shading colours, so reordering or resizing it shifts both runs.
    /// </summary>
    internal static ReadOnlySpan<RgbColor> Shared => SharedColors;
    /// <summary>
    /// The bomb statue look's body table. Its 32 entries match the 32 body colours the plain white
    /// and black looks are built with, so a body run covers inks 16 through 47.
    /// </summary>
    internal static ReadOnlySpan<RgbColor> BombInitial => BombInitialColors;
    /// <summary>
    /// Also one of the belly glow's fade targets. For example, ink 25 reads entry 25 - 16 = 9 of
    /// this table.
    /// </summary>
    internal static ReadOnlySpan<RgbColor> Normal => NormalColors;
    /// <summary>
    /// Feeds the golden initial look's body run. Unlike Normal and Golden, it is not among the
    /// belly glow's fade targets.
    /// </summary>
    internal static ReadOnlySpan<RgbColor> GoldenInitial => GoldenInitialColors;
    /// <summary>
    /// The full golden look's body table and a belly-glow fade target. The golden health-band looks
    /// do not use it, because they read their colours from the auxiliary catalogue's body and belly
    /// rows instead.
    /// </summary>
    internal static ReadOnlySpan<RgbColor> Golden => GoldenColors;

    // The colours every colouring shares: the orbs' sixteen, then the shading's sixteen.
    private static readonly RgbColor[] SharedColors =
    [
        new( 0,  0, 115), new(255, 255,   0), new(222, 206,   0), new(181, 132,   0),
        new(156,  66,  0), new(247, 198, 214), new(181, 132, 148), new(140,  99, 107),
        new( 74,  57,  66), new(  0,  99,  41), new(  0,  99,  41), new(  0,  99,  41),
        new(  0,  99,  41), new(  0,  99,  41), new(  0,  99,  41), new(  0,  99,  41),
        new(  0,   0, 115), new(255, 181,   0), new(189, 115,   0), new( 99,  41,   0),
        new(156, 156, 181), new(107, 107, 132), new( 66,  66,  90), new( 24,  24,  49),
        new( 49,  33,  41), new( 41,  82,   0), new( 41,  82,   0), new( 41,  82,   0),
        new(255, 255, 255), new( 41,  82,   0), new( 41,  82,   0), new(  0,   0,   0),
    ];

    // The bomb Torizo's initial colouring.
    private static readonly RgbColor[] BombInitialColors =
    [
        new(  0,   0, 115), new(255, 231, 206), new(206, 165, 165), new(115,  74,  74),
        new( 82,  41,  41), new(231, 189, 189), new(189, 148, 140), new(148, 107, 107),
        new(132,  90,  90), new(255, 222, 181), new(198, 123, 123), new(115,  66,  90),
        new(255, 214, 189), new(214, 132, 189), new(173,  74, 189), new( 24,  24,  24),
        new(  0,   0, 115), new(214, 173, 148), new(148, 107, 107), new( 57,  16,  16),
        new( 24,   0,   0), new(173, 132, 132), new(132,  90,  82), new( 90,  49,  49),
        new( 74,  33,  33), new(214, 140, 140), new(156,  41,  82), new( 74,   0,  49),
        new(255, 222, 222), new(239, 123, 165), new(156,  66, 132), new( 24,  24,  24),
    ];

    // The normal colouring.
    private static readonly RgbColor[] NormalColors =
    [
        new(  0,   0, 115), new(214, 173, 173), new(148, 107, 132), new( 57,  16,  41),
        new( 24,   0,   8), new(173, 132, 156), new(132,  90, 107), new( 90,  49,  74),
        new( 66,  24,  49), new(255, 222, 222), new(198, 123, 165), new(115,  66, 132),
        new(255, 198,   0), new(214, 115,   0), new(173,  57,   0), new( 24,  24,  24),
        new(  0,   0, 115), new(173, 132, 132), new(107,  66,  90), new( 16,   0,   0),
        new(  0,   0,   0), new(132,  90, 115), new( 90,  49,  66), new( 49,   8,  24),
        new( 24,   0,   8), new(214, 140, 140), new(156,  41,  82), new( 74,   0,  49),
        new(255, 222, 222), new(239, 123, 165), new(156,  66, 132), new( 24,  24,  24),
    ];

    // The golden Torizo's initial colouring.
    private static readonly RgbColor[] GoldenInitialColors =
    [
        new(  0,   0, 115), new(173, 173, 214), new(132, 107, 148), new( 41,  16,  57),
        new(  8,   0,  24), new(156, 132, 173), new(107,  90, 132), new( 74,  49,  90),
        new( 49,  24,  66), new(165, 198, 173), new( 99, 115,  99), new( 24,  57,  41),
        new(132, 140, 173), new( 74,  90, 107), new( 24,  33,  49), new( 49,  24,  24),
        new(  0,   0, 115), new(132, 132, 173), new( 90,  66, 107), new(  0,   0,  16),
        new(  0,   0,   0), new(115,  90, 132), new( 66,  49,  90), new( 24,   8,  49),
        new(  8,   0,  24), new(140, 140, 214), new( 82,  41, 156), new( 49,   0,  74),
        new(222, 222, 255), new(165, 123, 239), new(132,  66, 156), new( 24,  24,  24),
    ];

    // The full golden colouring.
    private static readonly RgbColor[] GoldenColors =
    [
        new(  0,   0, 115), new(247, 239, 148), new(206, 173,   8), new( 66,  41,   0),
        new(  0,   0,   0), new(214, 206,  41), new(181, 156,   0), new(148, 123,   0),
        new(107,  82,   0), new(  0, 255, 231), new(  0, 206, 156), new(  0, 140,  82),
        new(  0, 255, 255), new(  0, 173, 181), new(  0,  74, 181), new( 24,  16,   0),
        new(  0,   0, 115), new(206, 198, 107), new(165, 132,   0), new( 24,   0,   0),
        new(  0,   0,   0), new(173, 165,   0), new(140, 115,   0), new(107,  82,   0),
        new( 66,  41,   0), new(  0, 214, 148), new(  0, 123,  74), new(  0,  57,   0),
        new(  0, 214, 214), new(  0, 132, 140), new(  0,  33, 140), new(  0,   0,   0),
    ];
}
