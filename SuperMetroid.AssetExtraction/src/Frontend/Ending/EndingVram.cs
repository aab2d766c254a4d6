using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending.Artwork;


namespace SuperMetroid.AssetExtraction.Frontend.Ending;




/// <summary>The terminal source's reviewed uploads and their semantic immutable destination regions.</summary>
[StateGraph]
internal readonly partial struct EndingVram
{

  /// <summary>
  /// Every region property pairs this same instance with one layout cell and builds a new
  /// VramRegion on each access. A default EndingVram leaves it null.
  /// </summary>
  private readonly SnesVram exu;


  /// <summary>Creates the committed terminal VRAM.</summary>
  public EndingVram(SnesVram vram) => exu = vram;


  /// <summary>The credit-explosion OBJ region (VRAM 0x4000-0x6FFF) — $8D:E9D2's commit and $8D:E903's walk target.</summary>
  public VramRegion ExplosionObjects => new(exu, EndingVramLayout.ExplosionObjects);

  /// <summary>The fixed ending font (VRAM 0x5000-0x57FF, ROM $8F:98F3 page).</summary>
  public VramRegion EndingFont => new(exu, EndingVramLayout.EndingFont);

  /// <summary>The credits-only BG3 characters (VRAM 0x5000-0x5FFF, ROM $8F:9AAC page 2).</summary>
  public VramRegion WaitingCharacters => new(exu, EndingVramLayout.WaitingCharacters);

  /// <summary>The credits-only BG3 tilemap (VRAM 0x4C00-0x4FFF, ROM $8F:8E70 → $87:3B76 decoder output).</summary>
  public VramRegion WaitingTilemap => new(exu, EndingVramLayout.WaitingTilemap);

  /// <summary>The post-credits sprite page (VRAM 0x6000-0x7FFF, ROM $8F:8E00).</summary>
  public VramRegion PostCreditsObjects => new(exu, EndingVramLayout.PostCreditsObjects);

  /// <summary>The ROM-encoded OBJ fragment a restored credit explosion samples; each fragment is a separate ROM→VRAM move with its own wait.</summary>
  public VramRegion ObjectFragment(EndingExplosionPicture fragment) => new(exu, fragment switch
    {
      EndingExplosionPicture.WideExplosion => EndingVramLayout.WideExplosionCharacters,
      EndingExplosionPicture.ConcentricExplosion => EndingVramLayout.ConcentricExplosionCharacters,
      EndingExplosionPicture.Eclipse => EndingVramLayout.EclipseCharacters,
      EndingExplosionPicture.BurstGlow => EndingVramLayout.BurstGlowCharacters,
      _ => throw new ArgumentOutOfRangeException(nameof(fragment), fragment, "Not an explosion OBJ fragment."),
    });

  /// <summary>The reward-screen BG2 character page (VRAM $0000-$1FFF, ROM $A2A55B/$A95102/$A9AC17).</summary>
  public VramRegion RewardCharacters => new(exu, EndingVramLayout.RewardCharacters);

  /// <summary>The transformation sprite mouth-variant page (VRAM $2000-$207F, ROM $A8EB22/$A8EA22).</summary>
  public VramRegion TransformationCharacters => new(exu, EndingVramLayout.TransformationCharacters);

  /// <summary>The transformation BG3 tilemap ROM $A8E572 → $A8E434 decoder output (VRAM $2400-$27FF).</summary>
  public VramRegion TransformationMap => new(exu, EndingVramLayout.TransformationMap);
}
