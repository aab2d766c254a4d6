using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// One selected colour in a full Samus-body artwork colour cycle.
/// </summary>
public readonly partial record struct SamusFullBodyCycleShade(
    SamusFullBodyCycleFamily Family,
    SamusSuit Suit,
    int Shade);
