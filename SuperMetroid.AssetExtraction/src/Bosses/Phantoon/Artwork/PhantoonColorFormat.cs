using System;
using System.Collections.Generic;
using System.IO.Compression;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.AssetExtraction.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;

/// <summary>The Phantoon colour assets: the same final colours the engine uploads, unrecolored.</summary>
public static partial class PhantoonColorFormat
{
    /// <summary>
    /// All three counts are 16, which matches the 0 to 15 colour ranges the Phantoon catalog's
    /// lookups accept.
    /// </summary>
    public const string FileName = "phantoon-colors.json";

    /// <summary>
    ///     Version two carries the power-on's table: seven parts.
    /// </summary>
    public const int Version = 2;

    /// <summary>Every health band's palette is one full palette bank's worth of colours.</summary>
    public const int HealthBandColorCount = 16;

    /// <summary>The fade-out's gradient walks the bank's sixteen colours.</summary>
    public const int FadeOutCount = 16;

    /// <summary>A powered part is the bank's sixteen colours.</summary>
    public const int PoweredPartColourCount = 16;

    /// <summary>The key each part's colour list is stored under.</summary>
    internal static IReadOnlyDictionary<WreckedShipPoweredPart, string> PoweredPartKeys { get; } =
        new Dictionary<WreckedShipPoweredPart, string>
        {
            [WreckedShipPoweredPart.Shared] = "shared",
            [WreckedShipPoweredPart.GreenDoors] = "green-doors",
            [WreckedShipPoweredPart.MagentaDoors] = "magenta-doors",
            [WreckedShipPoweredPart.BlueDoors] = "blue-doors",
            [WreckedShipPoweredPart.Foreground] = "foreground",
            [WreckedShipPoweredPart.Background] = "background",
            [WreckedShipPoweredPart.Lights] = "lights",
        };
}
