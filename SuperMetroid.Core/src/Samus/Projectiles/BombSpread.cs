/*
 * Declares a spread bomb's launch settings (fuse timer plus horizontal and vertical velocity) and
 * the beam combination that selects chainsaw beam graphics.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

internal readonly partial record struct BombSpreadLaunchDefinition(
    int FuseTimer,
    SignedSixteenSixteen HorizontalVelocity,
    SignedSixteenSixteen VerticalVelocity);

internal static partial class ChainsawBeamGraphicsDefinitions
{
    internal const Progression.SamusBeamCombination Selection =
        Progression.SamusBeamCombination.SpazerPlasmaWave;
}
