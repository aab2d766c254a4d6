/*
 * Gives Mother Brain's acid rise and drain room effects by forwarding to the shared room effect
 * definitions.
 */
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainRoomFxDefinitions {
    internal static RoomEffectDefinition AcidRises => RoomFxDefinitions.MotherBrainAcidRises;
    internal static RoomEffectDefinition AcidDrains => RoomFxDefinitions.MotherBrainAcidDrains;
}
