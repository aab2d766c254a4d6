using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// One behaviour table row: four independent flags describing how a state acts.
/// </summary>
internal sealed partial record YardBehaviorDefinition(bool Airborne, bool WatchesSamus, bool Solid, bool TakesHits) : IStateGraphNode;
