/*
 * Computes the next SignedSixteenSixteen value from a SignedEightEight speed and the previous
 * value. The speed is scaled by the share built from 1 and Substeps. Only a non-negative speed
 * also carries part of the previous whole pixels forward.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

[StateGraph]
public static partial class GrappleExtensionStepCarryover
{
    public const int Substeps = 4;

    private const int SpeedWholePixelCycle = 0x100;

    private static readonly SpeedShare SubstepShare = SpeedShare.Of(Substeps - 3, Substeps);
    private static readonly int FractionPartsPerSpeedStep =
        SignedSixteenSixteen.FromPixelFraction(1, SpeedWholePixelCycle).Fraction;

    private const int OddFractionSetBack = 0x8000;

    public static SignedSixteenSixteen Step(
        SignedEightEight speed,
        SignedSixteenSixteen previous)
    {
        var result = speed.ScaledBy(SubstepShare);

        var positiveCarriedHeight = 0;
        if (!speed.IsNegative)
        {
            // Whole pixels are cut to a multiple of 0x100 before dividing by Substeps; 0x234 gives
            // 0x200 and a carried 0x80, and an odd previous fraction then lowers that by 0x8000.
            var completeSpeedFrames =
                previous.UnsignedWholePixels / SpeedWholePixelCycle * SpeedWholePixelCycle;
            positiveCarriedHeight = completeSpeedFrames / Substeps;
            if (previous.Fraction % 2 != 0)
                positiveCarriedHeight -= OddFractionSetBack;
        }

        // The fraction term is (previous.Fraction % FractionPartsPerSpeedStep) / Substeps, because
        // % and / bind equally from left to right; a negative speed still adds this term.
        return SignedSixteenSixteen.FromParts(
            result.WholePixels + positiveCarriedHeight,
            result.Fraction + previous.Fraction % FractionPartsPerSpeedStep / Substeps);
    }
}
