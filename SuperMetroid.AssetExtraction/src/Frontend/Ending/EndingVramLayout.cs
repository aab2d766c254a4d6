/*
 * Defines the fixed VRAM cells of the ending screens, each with a starting word address, a word
 * length and an encoding note; EndingVram wraps each one in a region. Several cells overlap:
 * EndingFont and WaitingCharacters both start at 0x5000, inside ExplosionObjects.
 */
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;


namespace SuperMetroid.AssetExtraction.Frontend.Ending;




[StateGraph]
internal static partial class EndingVramLayout
{

  /// <summary>
  /// Spans 0x4000 + 0x3000, so it ends just before 0x7000, where the explosion fragment cells
  /// begin.
  /// </summary>
  public static readonly PpuLayoutCell ExplosionObjects = Vram(nameof(ExplosionObjects), 0x4000, 0x3000, @"4-bpp OBJ characters");

  public static readonly PpuLayoutCell EndingFont = Vram(nameof(EndingFont), 0x5000, 0x800, @"4-bpp OBJ characters");

  public static readonly PpuLayoutCell WaitingCharacters = Vram(nameof(WaitingCharacters), 0x5000, 0x1000, @"4-bpp BG characters");

  public static readonly PpuLayoutCell WaitingTilemap = Vram(nameof(WaitingTilemap), 0x4C00, 0x400, @"BG tilemap words (32x32)");

  public static readonly PpuLayoutCell PostCreditsObjects = Vram(nameof(PostCreditsObjects), 0x6000, 0x2000, @"4-bpp OBJ characters");

  /// <summary>
  /// The four explosion fragments sit back to back from 0x7000, each 0x400 words long, and together
  /// fill 0x7000-0x7FFF, the upper half of PostCreditsObjects.
  /// </summary>
  public static readonly PpuLayoutCell WideExplosionCharacters = Vram(nameof(WideExplosionCharacters), 0x7000, 0x400, @"4-bpp OBJ characters");

  public static readonly PpuLayoutCell ConcentricExplosionCharacters = Vram(nameof(ConcentricExplosionCharacters), 0x7400, 0x400, @"4-bpp OBJ characters");

  public static readonly PpuLayoutCell EclipseCharacters = Vram(nameof(EclipseCharacters), 0x7800, 0x400, @"4-bpp OBJ characters");

  public static readonly PpuLayoutCell BurstGlowCharacters = Vram(nameof(BurstGlowCharacters), 0x7C00, 0x400, @"4-bpp OBJ characters");

  public static readonly PpuLayoutCell RewardCharacters = Vram(nameof(RewardCharacters), 0x0000, 0x2000, @"4-bpp BG characters");

  public static readonly PpuLayoutCell TransformationCharacters = Vram(nameof(TransformationCharacters), 0x2000, 0x0080, @"4-bpp characters");

  public static readonly PpuLayoutCell TransformationMap = Vram(nameof(TransformationMap), 0x2400, 0x400, @"4-bpp characters");


  /// <summary>
  /// Places every cell in the VRAM region of the VRAM memory layout, so only the name, start,
  /// length and encoding differ between cells.
  /// </summary>
  private static PpuLayoutCell Vram(string name, int word, int count, string encoding)
    => new(name, PpuLayoutRegion.Vram, word, count, encoding, PpuMemoryLayout.Vram);
}
