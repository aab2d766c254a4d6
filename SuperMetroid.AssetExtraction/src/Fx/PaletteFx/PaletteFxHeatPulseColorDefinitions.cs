  using SuperMetroid.Core;
  using SuperMetroid.Core.Fx.ColourEffects;

  using System.Collections.Generic;

  namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

  /// <summary>The heat-pulse suits' colour-effect programs, resolved from Colour Effect Animations' Heat Pulses.</summary>
  [StateGraph]
  public static partial class PaletteFxHeatPulseColorDefinitions
  {
    /// <summary>The Power Suit's.</summary>
    private static readonly PaletteFxHeatProgramDefinition Power = new()
    {
      Suit = ColourEffectHeatSuit.Power,
      ColorFrames = PaletteFxColorFrames.Run(ColourEffectAnimations.HeatPulses[ColourEffectHeatSuit.Power], 0,
                                             16, PaletteFxHeatProgramDefinition.ColorsPerFrame),
    };
    /// <summary>The Varia Suit's.</summary>
    private static readonly PaletteFxHeatProgramDefinition Varia = new()
    {
      Suit = ColourEffectHeatSuit.Varia,
      ColorFrames = PaletteFxColorFrames.Run(ColourEffectAnimations.HeatPulses[ColourEffectHeatSuit.Varia], 0,
                                             16, PaletteFxHeatProgramDefinition.ColorsPerFrame),
    };
    /// <summary>The Gravity Suit's.</summary>
    private static readonly PaletteFxHeatProgramDefinition Gravity = new()
    {
      Suit = ColourEffectHeatSuit.Gravity,
      ColorFrames = PaletteFxColorFrames.Run(ColourEffectAnimations.HeatPulses[ColourEffectHeatSuit.Gravity], 0,
                                              16, PaletteFxHeatProgramDefinition.ColorsPerFrame),
    };
    /// <summary>The suits' colour-effect programs, the Power Suit's first.</summary>
    public static IReadOnlyList<PaletteFxHeatProgramDefinition> All { get; } = [Power, Varia, Gravity];
  }
