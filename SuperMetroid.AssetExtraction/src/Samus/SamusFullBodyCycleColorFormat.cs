using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Describes an installed all-suit full-body cycling palette package.</summary>
public static partial class SamusFullBodyCycleColorFormat
{
    /// <summary>Gets the installed managed color file name.</summary>
    public const string FileName = "samus-full-body-cycle-colors.json";

    /// <summary>Gets the supported schema version.</summary>
    public const int Version = 2;

    /// <summary>Gets the number of suits.</summary>
    public const int SuitCount = 3;

    /// <summary>Gets the four phases sampled from each family.</summary>
    public const int ShadesPerSuit = 4;

    /// <summary>Gets the sixteen authored colors in each shade.</summary>
    public const int ColorsPerPalette = 16;

    /// <summary>Gets the complete managed table size.</summary>
    public const int PaletteCount = 48;

    /// <summary>
    /// Only the type name is registered. This class holds constants and no state to write.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // PaletteCount is not computed from the other constants. The 48 comes from 3 suits × 4
        // families × 4 shades.
        if (!__registry.Begin(typeof(SamusFullBodyCycleColorFormat)))
        {
            return;
        }

        __registry.Name(typeof(SamusFullBodyCycleColorFormat), new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorFormat"));
    }
}
