namespace SuperMetroid.AssetExtraction.Video;

using SuperMetroid.Core.Assets;

/// <summary>
/// The VRAM bases the nametable words in this extraction's captures name positions against
/// — Super Metroid's own VRAM layout.
/// </summary>
internal static partial class GameplayVramLayout
{
    /// <summary>
    /// The word where background 1's tilemaps begin, in word addresses.
    /// </summary>
    public const ushort Bg1TilemapWord = 0x5000;

    /// <summary>
    /// The word where background 2's tilemaps begin, in word addresses.
    /// </summary>
    public const ushort Bg2TilemapWord = 0x4800;

    /// <summary>
    /// The word where the HUD's 2-bpp characters lie ($4000).
    /// </summary>
    internal const ushort HudCharacterWord = 0x4000;

    /// <summary>The 4-bpp background characters, sixteen words each.</summary>
    public static readonly PpuLayoutCell BackgroundCharacters = new(
        "BackgroundCharacters",
        PpuLayoutRegion.Vram,
        0x0000,
        0x4000,
        "4-bpp BG characters (16 words each)",
        PpuMemoryLayout.Vram);

    /// <summary>The HUD's 2-bpp background 3 characters, eight words each.</summary>
    public static readonly PpuLayoutCell HudCharacters = new(
        "HudCharacters",
        PpuLayoutRegion.Vram,
        HudCharacterWord,
        0x0800,
        "2-bpp BG3 characters (8 words each)",
        PpuMemoryLayout.Vram);
}
