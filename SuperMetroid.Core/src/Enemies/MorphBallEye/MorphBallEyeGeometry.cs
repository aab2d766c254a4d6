/*
 * Maps each of the four mount sides to its fixed offset and mount animation. Lookups go through a
 * table that is built once, on first use.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

internal static partial class MorphBallEyeGeometry
{
    private static IdentityTable<MorphBallEyeMountSide, MorphBallEyeMountDefinition>? mountBySide;

    /// <summary>
    /// Built by ??= on first access and reused afterwards; only the four listed sides have entries.
    /// </summary>
    private static IdentityTable<MorphBallEyeMountSide, MorphBallEyeMountDefinition> MountBySide
        => mountBySide ??= new IdentityTable<MorphBallEyeMountSide, MorphBallEyeMountDefinition>(
            new Dictionary<MorphBallEyeMountSide, MorphBallEyeMountDefinition>
            {
                [MorphBallEyeMountSide.Left] = MorphBallEyeGeometryDefinitions.LeftMount,
                [MorphBallEyeMountSide.Right] = MorphBallEyeGeometryDefinitions.RightMount,
                [MorphBallEyeMountSide.Above] = MorphBallEyeGeometryDefinitions.AboveMount,
                [MorphBallEyeMountSide.Below] = MorphBallEyeGeometryDefinitions.BelowMount,
            });

    internal static MorphBallEyeMountDefinition Mount(MorphBallEyeMountSide side)
        => MountBySide[side];
}
