using System.Buffers.Binary;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Raw disposable charge-colour rows and gel tables from ROM.</summary>
public sealed partial record SamusChargeColorDocument{
  /// <summary>Disposable build format.</summary>
  public required int Version{get;init;}
  /// <summary>Raw charging frames grouped by held weapon and Samus generation.</summary>
  public required Dictionary<string,PaletteRgb5[][]> ChargedBeam{get;init;}
  /// <summary>Raw Wave rows grouped by generation.</summary>
  public required Dictionary<string,PaletteRgb5[][]> PseudoScrew{get;init;}
  /// <summary>Eighteen ROM-supplied HSV gel rows.</summary>
  public required PaletteRgb5[][] HyperShot{get;init;}
}
