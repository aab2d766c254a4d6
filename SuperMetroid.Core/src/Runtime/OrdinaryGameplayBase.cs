using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Runtime;

/// <summary>
/// As a record, bases with equal Room and Hud compare equal.
/// </summary>
[StateGraph]
public sealed partial record OrdinaryGameplayBase(GameplaySceneLayer Room, HudLayer Hud) : IStateGraphNode;
