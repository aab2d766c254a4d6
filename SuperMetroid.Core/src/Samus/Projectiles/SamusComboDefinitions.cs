/*
 * Lookup table pairing each of four single beam flags with its combo kind.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

internal static partial class SamusComboDefinitions
{
  /// <summary>
  /// Keys are lone flags, so a Components value combining several flags finds no entry here.
  /// </summary>
  internal static readonly IReadOnlyDictionary<SamusBeamFlags, SamusComboKind> KindsOfSingleBeams =
    new Dictionary<SamusBeamFlags, SamusComboKind>
    {
      [SamusBeamFlags.Wave] = SamusComboKind.Wave,
      [SamusBeamFlags.Ice] = SamusComboKind.Ice,
      [SamusBeamFlags.Spazer] = SamusComboKind.Spazer,
      [SamusBeamFlags.Plasma] = SamusComboKind.Plasma,
    };
}
