/*
 * Holds Baby Metroid colour counts as constants: eight normal frames, four colours in each frame,
 * and a target count of sixteen colours.
 */
using System.Collections.Immutable;
using System.IO.Compression;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Assets;
using SuperMetroid.AssetExtraction.Bosses.Ridley;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Baby Metroid colour rules observed in the ROM.</summary>
public static partial class BabyMetroidColorDefinitions
{
    public const int NormalFrameCount = 8;
    public const int NormalColorsPerFrame = 4;
    public const int TargetColorCount = 16;
}
