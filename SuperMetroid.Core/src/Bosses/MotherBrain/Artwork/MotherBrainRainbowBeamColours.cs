/*
 * Builds Mother Brain's rainbow beam colours into a two-segment animation. The first colour shows
 * for one frame, and every colour of the cycle then shows for one frame. The constructor copies
 * and checks the cycle before it builds the segments and the animation from it.
 */
using System.Collections.Generic;
using System.IO;

namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The installed colours of Mother Brain's rainbow beam: its first colour
/// for one frame, then each colour of its cycle for one frame.
/// </summary>
public sealed partial class MotherBrainRainbowBeamColours
{
    internal MotherBrainRainbowBeamColours(RgbColor beamInitial, RgbColor[] beamCycle)
    {
        BeamInitialColor = beamInitial;
        // Spreads into a new collection, so later changes to the caller's array leave the cycle
        // unchanged. A null array throws through Ensure.NotNull.
        BeamCycle = [.. Ensure.NotNull(beamCycle, nameof(beamCycle))];
        // An empty cycle would leave the hue segment with no frames, so it is rejected as bad
        // data.
        if (BeamCycle.Count == 0)
        {
            throw new InvalidDataException("Mother Brain's installed beam colour cycle holds no colour.");
        }

        // Each beat is a Frame with a length of 1, so a cycle of three colours gives the hue
        // segment three beats.
        var beats = new Dictionary<MotherBrainRainbowBeamSegment, AnimationBeat<RgbColor, NoAnimationCue>[]>
        {
            [MotherBrainRainbowBeamSegment.FirstColour] =
                [new AnimationBeat<RgbColor, NoAnimationCue>.Frame(beamInitial, 1)],
            [MotherBrainRainbowBeamSegment.HueCycle] = BeamCycle
                .Select(colour => new AnimationBeat<RgbColor, NoAnimationCue>.Frame(colour, 1))
                .ToArray<AnimationBeat<RgbColor, NoAnimationCue>>()
        };

        BeamSegments = new AnimationSegments<MotherBrainRainbowBeamSegment, RgbColor, NoAnimationCue>(beats);
        // The whole first-colour segment is the lead-in, and the whole hue segment follows it.
        BeamAnimation = Animation<MotherBrainRainbowBeamSegment>.LeadingInto(
            [BeamSegments.Whole(MotherBrainRainbowBeamSegment.FirstColour)],
            [BeamSegments.Whole(MotherBrainRainbowBeamSegment.HueCycle)]);
    }

    internal AnimationSegments<MotherBrainRainbowBeamSegment, RgbColor, NoAnimationCue> BeamSegments { get; }

    internal Animation<MotherBrainRainbowBeamSegment> BeamAnimation { get; }

    public RgbColor BeamInitialColor { get; }

    public IReadOnlyList<RgbColor> BeamCycle { get; }
}
