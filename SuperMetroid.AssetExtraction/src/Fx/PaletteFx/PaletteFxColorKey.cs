  using SuperMetroid.Core;

  namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

  /// <summary>A colour slot within one of a color-FX Event's palette records.</summary>
  [StateGraph]
  public readonly partial record struct PaletteFxColorKey(PaletteFxRecord Record, int Color);
