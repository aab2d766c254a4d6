/*
 * Holds the fixed data for the wake's shooting stars: layout constants, the looks drawn on every
 * frame, the sheet frame name for each drawable look, and a table of 40 star definitions. Each
 * definition pairs an acceleration with a pace and a start delay. The 28 Animated entries carry a
 * period of 4, 6, 8 or 32 and a delay of 0, 4, 6 or 8, while all 12 Still entries start at delay
 * 0. The table is private and reaches callers only through Stars.
 * EndingShootingStarFrames.SheetFrameName reads the frame names back, looking each key up through
 * Ensure.Listed. Every acceleration component is a fraction whose denominator divides 256, so it
 * is a whole count of 1/256-pixel steps: 13/256 is 13 steps, and 1/16 is 16.
 */
namespace SuperMetroid.Core.Frontend.Ending;

using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

// The shooting stars of the wake (ROM $879F, $8829, $878E and $87B2).
internal static partial class EndingShootingStarDefinitions
{
    /// <summary>
    /// Every shooting star is drawn with this one colouring. Because it is const, it is fixed at
    /// compile time and can be used wherever a constant is required.
    /// </summary>
    internal const EndingSpriteColouring Colouring = EndingSpriteColouring.ShootingStars;

    /// <summary>
    /// 128 is the middle of the field's 256 columns, which run from 0 to FieldFarEdge.
    /// </summary>
    internal const int Origin = 128;

    /// <summary>
    /// Fixed at 32. The star table does not refer to it, so changing it leaves each star's own
    /// timing untouched, since that timing comes from the period and delay of each entry.
    /// </summary>
    internal const int LeadInDuration = 32;

    // The sprite's corner sits four pixels above and left of the star's centre.
    internal const int SpriteOffset = 4;

    // The last pixel column of the field.
    internal const int FieldFarEdge = 255;

    /// <summary>
    /// Built from SpriteOffset on both axes, so the centre and the corner rule above cannot drift
    /// apart. As a property, it builds a fresh (4, 4) offset on each read. By that rule, a star
    /// centred at (100, 60) has its sprite corner at (96, 56), and a star centred on column
    /// FieldFarEdge has its corner at column 251.
    /// </summary>
    internal static Offset16<ScreenPixels> SpriteCenter => Offset16<ScreenPixels>.Of(
        SpriteOffset, SpriteOffset);

    // The steady looks: the sprites drawn each frame and not walked along a move.
    internal static readonly EndingShootingStarLook[] SteadyLooks =
    [
        EndingShootingStarLook.LeadIn,
        EndingShootingStarLook.FaintSpeck,
    ];

    // $878E: one entry per star.
    private static readonly EndingShootingStarDefinition[] stars =
    [
        // 1
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 16),
                SignedEightEight.FromPixelFraction(-1, 16)),
            6,
            8),

        // 2
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(3, 64),
                SignedEightEight.FromPixelFraction(-1, 256)),
            6,
            0),

        // 3
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(13, 256),
                SignedEightEight.FromPixelFraction(-5, 128)),
            6,
            6),

        // 4
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 32),
                SignedEightEight.FromPixelFraction(-1, 16)),
            6,
            0),

        // 5
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 128),
                SignedEightEight.FromPixelFraction(-7, 128)),
            6,
            8),

        // 6
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 16),
                SignedEightEight.FromPixelFraction(-1, 32)),
            6,
            0),

        // 7
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 128),
                SignedEightEight.FromPixelFraction(-1, 256)),
            0),

        // 8
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 256),
                SignedEightEight.FromPixelFraction(-1, 128)),
            0),

        // 9
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.Zero,
                SignedEightEight.FromPixelFraction(-3, 256)),
            0),

        // 10
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 128),
                SignedEightEight.FromPixelFraction(-5, 256)),
            32,
            4),

        // 11
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(15, 256),
                SignedEightEight.FromPixelFraction(1, 16)),
            6,
            8),

        // 12
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 128),
                SignedEightEight.FromPixelFraction(9, 256)),
            8,
            0),

        // 13
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(3, 64),
                SignedEightEight.FromPixelFraction(1, 32)),
            6,
            0),

        // 14
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 16),
                SignedEightEight.FromPixelFraction(1, 64)),
            6,
            8),

        // 15
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 32),
                SignedEightEight.FromPixelFraction(3, 64)),
            8,
            0),

        // 16
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 128),
                SignedEightEight.FromPixelFraction(1, 32)),
            8,
            0),

        // 17
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 128),
                SignedEightEight.FromPixelFraction(1, 64)),
            0),

        // 18
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(1, 128),
                SignedEightEight.FromPixelFraction(1, 256)),
            0),

        // 19
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-13, 256),
                SignedEightEight.FromPixelFraction(13, 256)),
            4,
            8),

        // 20
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-7, 128),
                SignedEightEight.FromPixelFraction(1, 32)),
            4,
            0),

        // 21
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-7, 256),
                SignedEightEight.FromPixelFraction(7, 128)),
            6,
            0),

        // 22
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-5, 256),
                SignedEightEight.FromPixelFraction(1, 16)),
            4,
            8),

        // 23
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-1, 64),
                SignedEightEight.FromPixelFraction(5, 256)),
            32,
            0),

        // 24
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-1, 128),
                SignedEightEight.FromPixelFraction(3, 256)),
            0),

        // 25
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-1, 128),
                SignedEightEight.FromPixelFraction(1, 64)),
            0),

        // 26
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-3, 256),
                SignedEightEight.FromPixelFraction(1, 256)),
            0),

        // 27
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-3, 64),
                SignedEightEight.FromPixelFraction(1, 128)),
            4,
            0),

        // 28
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-3, 128),
                SignedEightEight.FromPixelFraction(5, 256)),
            32,
            0),

        // 29
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-3, 256),
                SignedEightEight.FromPixelFraction(1, 32)),
            32,
            0),

        // 30
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-7, 128),
                SignedEightEight.FromPixelFraction(-9, 256)),
            4,
            8),

        // 31
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-1, 32),
                SignedEightEight.FromPixelFraction(-3, 64)),
            4,
            0),

        // 32
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-3, 128),
                SignedEightEight.FromPixelFraction(-7, 128)),
            6,
            0),

        // 33
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-3, 64),
                SignedEightEight.FromPixelFraction(-1, 16)),
            4,
            8),

        // 34
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-1, 32),
                SignedEightEight.FromPixelFraction(-1, 64)),
            32,
            0),

        // 35
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-3, 256),
                SignedEightEight.FromPixelFraction(-3, 128)),
            32,
            0),

        // 36
        EndingShootingStarDefinition.Animated(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-7, 256),
                SignedEightEight.FromPixelFraction(-1, 32)),
            32,
            0),

        // 37
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-1, 128),
                SignedEightEight.FromPixelFraction(-3, 256)),
            0),

        // 38
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-1, 64),
                SignedEightEight.FromPixelFraction(-1, 64)),
            0),

        // 39
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-1, 32),
                SignedEightEight.FromPixelFraction(-1, 128)),
            0),

        // 40
        EndingShootingStarDefinition.Still(
            new PixelVelocity<ScreenPixels>(
                SignedEightEight.FromPixelFraction(-1, 32),
                SignedEightEight.FromPixelFraction(-1, 64)),
            0),
    ];

    // The sheet frame each look is drawn from.
    internal static readonly IReadOnlyDictionary<EndingShootingStarLook, string> SheetFrameNames =
        new Dictionary<EndingShootingStarLook, string>
        {
            [EndingShootingStarLook.FaintSpeck] = "ShootingStar.FaintSpeck",
            [EndingShootingStarLook.BrightSpeck] = "ShootingStar.BrightSpeck",
            [EndingShootingStarLook.DimStar] = "ShootingStar.DimStar",
            [EndingShootingStarLook.FullStar] = "ShootingStar.FullStar",
        };

    /// <summary>
    /// Exposes the private array as a read-only span, so callers can index and loop over the 40
    /// entries without replacing any of them. Each entry is a readonly record struct, so its fields
    /// cannot be reassigned either. Index 0 holds the entry marked 1, which means the table's
    /// comment numbers run one ahead of the index; for example, Stars[6] is entry 7, the first
    /// Still one. The entries fall into four runs by the signs of their acceleration. Entries 1 to
    /// 10 have x of zero or more and negative y, and 11 to 18 have both positive. Entries 19 to 29
    /// have negative x and positive y, and 30 to 40 have both negative. Within each run, the Still
    /// entries come after the Animated ones, except for entry 10 and entries 27 to 29.
    /// </summary>
    internal static ReadOnlySpan<EndingShootingStarDefinition> Stars => stars;
}
