/*
 * Holds the per-pose table that ChozoCarry.Read consults. For each carry pose it stores a
 * horizontal speed and a hold offset for Samus. Speed and hold X are written once here and passed
 * through the step's facing by the reader.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

internal static partial class ChozoCarryPoseDefinitions
{
    /// <summary>
    /// The first four poses have zero speed. In listed order, their hold X goes 28, 30, 32, 32 and
    /// their Y goes -32, -25, -23, -23, so Holding repeats Gripping exactly. The four stride poses
    /// keep X at 32 and set speeds of 2, 3, 14 and 8 pixels through FromPixels. In listed order,
    /// their Y steps -23, -24, -25, -24, so the held offset moves by one pixel from each pose to
    /// the next.
    /// </summary>
    internal static IdentityTable<ChozoCarryPose, ChozoCarryPoseDefinition> Poses { get; } =
        new(new Dictionary<ChozoCarryPose, ChozoCarryPoseDefinition>
        {
            {
                ChozoCarryPose.Reaching,
                new ChozoCarryPoseDefinition(
                    Speed: SignedEightEight.Zero,
                    Hold: new(x: 28, y: -32)
                )
            },
            {
                ChozoCarryPose.Closing,
                new ChozoCarryPoseDefinition(
                    Speed: SignedEightEight.Zero,
                    Hold: new(x: 30, y: -25)
                )
            },
            {
                ChozoCarryPose.Gripping,
                new ChozoCarryPoseDefinition(
                    Speed: SignedEightEight.Zero,
                    Hold: new(x: 32, y: -23)
                )
            },
            {
                ChozoCarryPose.Holding,
                new ChozoCarryPoseDefinition(
                    Speed: SignedEightEight.Zero,
                    Hold: new(x: 32, y: -23)
                )
            },
            {
                ChozoCarryPose.StrideWeightShift,
                new ChozoCarryPoseDefinition(
                    Speed: SignedEightEight.FromPixels(2),
                    Hold: new(x: 32, y: -23)
                )
            },
            {
                ChozoCarryPose.StrideLift,
                new ChozoCarryPoseDefinition(
                    Speed: SignedEightEight.FromPixels(3),
                    Hold: new(x: 32, y: -24)
                )
            },
            {
                ChozoCarryPose.StrideSwing,
                new ChozoCarryPoseDefinition(
                    Speed: SignedEightEight.FromPixels(14),
                    Hold: new(x: 32, y: -25)
                )
            },
            {
                ChozoCarryPose.StridePlant,
                new ChozoCarryPoseDefinition(
                    Speed: SignedEightEight.FromPixels(8),
                    Hold: new(x: 32, y: -24)
                )
            }
        });
}
