/*
 * Defines when the reveal pixelation advances, as an update cadence with a period of four and a
 * phase of zero.
 */
#nullable enable
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal static partial class CeresCinematicCadenceDefinitions
{
    internal static readonly UpdateCadence RevealPixelationStep = new(period: 4, phase: 0);
}
