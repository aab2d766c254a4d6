using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// Equality compares kind, suit and step together, so each combination is a distinct shade.
/// </summary>
public readonly partial record struct SamusChargeShade(SamusChargeKind Kind, SamusSuit Suit, int Step);
