/*
 * Lays out Kraid's health palette as nine 16-colour groups. The hurt flash is in group 0, and the
 * health bands follow in groups 1 to 8, from lowest health to unhurt. It also sets how many
 * colours each palette source must supply.
 */
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.Kraid.Artwork;
using SuperMetroid.Core.Assets;
using System;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Bosses.Kraid;

public sealed partial record KraidHealthSequenceBand(PictureShade Shade, int ColourGroup)
{
    /// <summary>
    /// Group 3 starts at 3 × 16 = 48.
    /// </summary>
    public int FirstColour => ColourGroup * 16;
}

public static partial class KraidPalettes
{
    /// <summary>
    /// Matches the nine entries in HealthSequence.
    /// </summary>
    public const int HealthBandCount = 9;
    public const int BandColors = 16;
    public const int FirstEyeColour = 1;

    public static IReadOnlyList<KraidHealthSequenceBand> HealthSequence { get; } =
    [
        new(KraidShades.HurtFlash, 0),
        new(KraidShades.Health(KraidHealthBandDefinitions.BelowQuarter), 1),
        new(KraidShades.Health(KraidHealthBandDefinitions.BelowThreeEighths), 2),
        new(KraidShades.Health(KraidHealthBandDefinitions.BelowHalf), 3),
        new(KraidShades.Health(KraidHealthBandDefinitions.BelowFiveEighths), 4),
        new(KraidShades.Health(KraidHealthBandDefinitions.BelowThreeQuarters), 5),
        new(KraidShades.Health(KraidHealthBandDefinitions.BelowSevenEighths), 6),
        new(KraidShades.Health(KraidHealthBandDefinitions.BelowWhole), 7),
        new(KraidShades.Health(KraidHealthBandDefinitions.Unhurt), 8)
    ];

    /// <summary>
    /// 144 is 9 × 16, one BandColors group for each HealthSequence entry. Any source not listed
    /// here throws.
    /// </summary>
    public static int ColorCount(KraidPaletteSource source) => source switch
    {
        KraidPaletteSource.RoomBackdrop or KraidPaletteSource.InitialTarget or KraidPaletteSource.DeathArm => BandColors,
        KraidPaletteSource.Health or KraidPaletteSource.Secondary => 144,
        _ => throw new ArgumentOutOfRangeException(nameof(source))
    };
}
