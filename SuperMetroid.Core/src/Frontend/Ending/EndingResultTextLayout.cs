/*
 * Fixed screen coordinates and masks for the results screen: panel corners, the x positions of the
 * four clock digits, the corner of the percentage's hundreds digit, and a helper that turns a text
 * grid cell into pixels.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Screen placement of the results text grid.</summary>
[StateGraphCatalog]
public static partial class EndingResultTextLayout
{
    /// <summary>Each text cell is one 8×8 tile.</summary>
    public const int GlyphPixels = 8;

    /// <summary>The result screen displays exactly the equipment named by this mask.</summary>
    public const SamusEquipmentFlags CollectibleItemMask =
        SamusEquipmentFlags.VariaSuit
        | SamusEquipmentFlags.SpringBall
        | SamusEquipmentFlags.MorphBall
        | SamusEquipmentFlags.ScrewAttack
        | SamusEquipmentFlags.GravitySuit
        | SamusEquipmentFlags.HiJumpBoots
        | SamusEquipmentFlags.SpaceJump
        | SamusEquipmentFlags.Bombs
        | SamusEquipmentFlags.SpeedBooster
        | SamusEquipmentFlags.GrappleBeam
        | SamusEquipmentFlags.XrayScope;

    /// <summary>The result screen displays exactly the beams named by this mask.</summary>
    public const SamusBeamFlags CollectibleBeamMask =
        SamusBeamFlags.Wave
        | SamusBeamFlags.Ice
        | SamusBeamFlags.Spazer
        | SamusBeamFlags.Plasma
        | SamusBeamFlags.Charge;

    public static Position16<ScreenPixels> ResultPanelCorner { get; } =
        new(x: 0, y: 0x48);

    public static Position16<ScreenPixels> CopyrightPanelCorner { get; } =
        new(x: 0, y: 0x60);

    public static Position16<ScreenPixels> JapaneseSubtitleCorner { get; } =
        new(x: 0, y: 0xb8);

    /// <summary>
    /// Digits in each pair sit one glyph apart: 0xa4 − 0x9c = 8. Hours units to minutes tens is
    /// 0x10, which is 16 pixels.
    /// </summary>
    public const int HoursTensX = 0x9c;
    public const int HoursUnitsX = 0xa4;
    public const int MinutesTensX = 0xb4;
    public const int MinutesUnitsX = 0xbc;

    public static Position16<ScreenPixels> PercentageHundredsCorner { get; } =
        new(x: 0x70, y: 0x70);

    public static Position16<ScreenPixels> GlyphCorner(int column, int row)
    {
        // Cells count from the top-left, so column 3, row 2 gives pixel (24, 16). No range check
        // is made on the cell.
        return new((column * GlyphPixels), (row * GlyphPixels));
    }
}
