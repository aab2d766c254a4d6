/*
 * Defines the tube's three one-shot animations. Intact is one frame held for one update. Cracking
 * plays each cracking definition's frame in listed order. Shattered shows one frame. Each
 * animation covers one whole segment and stops at its end.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraphCatalog]
internal static partial class NoobTubeAnimations
{
    internal static AnimationSegments<NoobTubeSegment, TerrainChangeFrame, NoAnimationCue> Segments { get; } =
        new(new Dictionary<NoobTubeSegment, AnimationBeat<TerrainChangeFrame, NoAnimationCue>[]>
        {
            [NoobTubeSegment.Intact] =
            [
                Show(new(NoobTubeObjectDraws.Family.Of(NoobTubeDraw.Intact), Updates: 1)),
            ],
            [NoobTubeSegment.Cracking] = NoobTubeObjectDefinitions.Cracking.Select(Show).ToArray(),
            [NoobTubeSegment.Shattered] =
            [
                Show(NoobTubeObjectDefinitions.Shattered),
            ],
        });

    /// <summary>
    /// These initializers call Once, which reads Segments, so Segments must stay declared above
    /// them in this file; otherwise it would still be null when they run.
    /// </summary>
    internal static Animation<NoobTubeSegment> Intact { get; } = Once(NoobTubeSegment.Intact);
    internal static Animation<NoobTubeSegment> Cracking { get; } = Once(NoobTubeSegment.Cracking);
    internal static Animation<NoobTubeSegment> Shattered { get; } = Once(NoobTubeSegment.Shattered);

    private static Animation<NoobTubeSegment> Once(NoobTubeSegment segment)
    {
        return new([Segments.Whole(segment)], AnimationEnd.Stops);
    }

    private static AnimationBeat<TerrainChangeFrame, NoAnimationCue> Show(TerrainChangeFrame frame)
    {
        // Each beat lasts as many updates as its frame's Updates value.
        return new AnimationBeat<TerrainChangeFrame, NoAnimationCue>.Frame(frame, frame.Updates);
    }
}
