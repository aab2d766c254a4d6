using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Hud.Artwork;

/// <summary>
/// Record struct: equal anchor and digit count make two fields compare equal.
/// </summary>
internal readonly partial record struct HudAmmoField(Position16<ScreenPixels> Anchor, int Digits) : IStateGraphNode;
