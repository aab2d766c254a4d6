/*
 * Declares one shared cadence value, built with period 64 and phase 0, for the claw attack.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.SpacePirates;

[StateGraphCatalog(Order = StateGraphSetupPhase.Early)]
internal static partial class NinjaSpacePirateCadenceDefinitions
{
    internal static readonly UpdateCadence ClawAttack = new(period: 64, phase: 0);
}
