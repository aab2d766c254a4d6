using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Hud;

///<summary>A shown message together with its current window radius in pixels.</summary>
public sealed partial record ExposedMessage(ShownMessage Message,int RadiusPixels):IStateGraphNode;
