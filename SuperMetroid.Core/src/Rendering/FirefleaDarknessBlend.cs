using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// The fireflea darkness: a gameplay blend that darkens the room toward <see cref="Shade"/>.
/// </summary>
[StateGraph]
public sealed partial record FirefleaDarknessBlend(RgbColor Shade) : GameplayBlend;
