using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>One animation attached to one top-level logo piece at its screen origin.</summary>
[StateGraph(RestoreOrder = StateReadOrder.Arguments)]
internal sealed partial record EndingLogoActorDefinition(
    EndingLogoAnimation Animation,
    Offset16<ScreenPixels> Origin) : IStateGraphNode;
