using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Progression;

/// <summary>
/// The in-game parameters of a map area: whether Samus can pause there, and
/// whether the area is only powered once its boss has been defeated.
/// </summary>
internal sealed partial record AreaDefinition(
    bool AllowsPausing,
    bool PoweredFromBossDefeat
) : IStateGraphNode;
