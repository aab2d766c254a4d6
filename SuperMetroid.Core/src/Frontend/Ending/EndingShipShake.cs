/*
 * Defines the two repeating horizontal shake cycles for the ship in the ending, a fast one in
 * half-pixel steps and a slow one in whole-pixel steps.
 */
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Ending;

[StateGraph]
public static partial class EndingShipShake
{
    private static readonly SignedSixteenSixteen HalfRight = SignedSixteenSixteen.FromPixelFraction(1, 2);
    private static readonly SignedSixteenSixteen HalfLeft = -HalfRight;
    private static readonly SignedSixteenSixteen OneRight = SignedSixteenSixteen.FromWholePixels(1);
    private static readonly SignedSixteenSixteen OneLeft = -OneRight;

    /// <summary>
    /// Sixteen half-pixel steps, ten right and six left, so one pass adds up to two pixels
    /// rightward.
    /// </summary>
    public static IReadOnlyList<SignedSixteenSixteen> Fast { get; } = [
        HalfRight, HalfRight, HalfRight, HalfRight, HalfLeft, HalfLeft, HalfRight, HalfRight,
        HalfRight, HalfRight, HalfLeft, HalfLeft, HalfRight, HalfRight, HalfLeft, HalfLeft
    ];

    /// <summary>
    /// Eight whole-pixel steps, five right and three left, which also add up to two pixels
    /// rightward.
    /// </summary>
    public static IReadOnlyList<SignedSixteenSixteen> Slow { get; } = [
        OneRight, OneRight, OneRight, OneLeft, OneLeft, OneRight, OneRight, OneLeft
    ];
}
