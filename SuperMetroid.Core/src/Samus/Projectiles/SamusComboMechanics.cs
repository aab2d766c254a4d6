/*
 * Special-attack rules: every attack costs one Power Bomb, the combo kind follows from the
 * equipped beams, and a sine-based offset pair positions something by angle.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

internal static partial class SamusComboMechanics
{
  /// <summary>
  /// A special attack spends one Power Bomb, whatever the combination.
  /// </summary>
  internal static int GetPowerBombCost(SamusBeamCombination beam) => 1;

  /// <summary>
  /// Yields a kind only when Components equals one of the table's single flags; anything else gives
  /// null.
  /// </summary>
  internal static SamusComboKind? ComboKind(SamusBeamCombination beam)
  {
    // Spazer paired with Plasma throws before any lookup.
    if (beam.PairsSpazerWithPlasma)
    {
      throw new ArgumentOutOfRangeException(
        nameof(beam),
        beam,
        "Spazer and Plasma cannot be equipped together.");
    }

    return SamusComboDefinitions.KindsOfSingleBeams.TryGetValue(
      beam.Components,
      out SamusComboKind kind)
      ? kind
      : null;
  }

  internal static Offset16<RoomPixels> GetSineOffset(
    TrigonometryAngle angle,
    int amplitude)
  {
    // The returned value is unused; the call only guards the 0 to 255 range.
    Ensure.BetweenInclusive(
      0,
      255,
      amplitude,
      nameof(amplitude));

    // Y reads the sine a quarter turn behind X's, keeping the two components a quarter turn apart
    // in phase.
    return new Offset16<RoomPixels>(
      UnitComponent.SineOf(angle).ReachOf(amplitude),
      UnitComponent.SineOf(
        angle - TrigonometryAngle.QuarterTurn).ReachOf(amplitude));
  }
}
