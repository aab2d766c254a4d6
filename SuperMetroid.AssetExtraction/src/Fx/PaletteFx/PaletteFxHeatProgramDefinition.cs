  using SuperMetroid.Core;
  using SuperMetroid.Core.Fx.ColourEffects;

  using System.Diagnostics.CodeAnalysis;

  namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

  /// <summary>A heat-pulse suit's colour-effect program.</summary>
  [StateGraph]
  public sealed partial class PaletteFxHeatProgramDefinition
  {
    /// <summary>The program's colours per frame — its pulse's, sixteen frames of fifteen colours apiece.</summary>
    public const int ColorsPerFrame = 15;

    /// <summary>
    /// Being internal, only this assembly can build programs. Suit and ColorFrames are required, so
    /// each one is set in an object initializer.
    /// </summary>
    internal PaletteFxHeatProgramDefinition() {}

    /// <summary>The heat-shielding suit.</summary>
    public required ColourEffectHeatSuit Suit { get; init; }
    /// <summary>The program's frames, resolved — the pulse's nested table's.</summary>
    public required PaletteFxColorFrames ColorFrames { get; init; }
  }
