using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Room-effect mutation requested by Mother Brain.</summary>
public sealed partial record MotherBrainAcidChange(
    RoomEffectDefinition Change) : EnemyPassEvent;
