using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Hud.Artwork;

/// <summary>
/// Compared by value, so equal numeral and corner mean one placement.
/// </summary>
internal readonly partial record struct HudDigitPlacement(int Numeral, Position16<ScreenPixels> Corner) : IStateGraphNode;
