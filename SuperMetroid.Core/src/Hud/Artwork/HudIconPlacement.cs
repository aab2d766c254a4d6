using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Hud.Artwork;

/// <summary>
/// Compared by value: same anchor and flag mean the same placement.
/// </summary>
internal readonly partial record struct HudIconPlacement(Position16<ScreenPixels> Anchor, bool ShowsOverTemplate) : IStateGraphNode;
