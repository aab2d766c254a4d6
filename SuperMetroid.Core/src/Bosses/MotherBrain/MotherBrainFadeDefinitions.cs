/*
 * Holds the fixed fade sequences used in the Mother Brain fight. Each fade steps through numbered
 * images for one layer and holds each image for the same number of updates. It plays as a single
 * animation that stops on its last image. Counts are validated when each fade is built.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public static partial class MotherBrainFadeDefinitions
{
    /// <summary>
    /// Arguments are key, image count, updates per image and layer; here 8 images held 9 updates
    /// each run 72 updates.
    /// </summary>
    public static MotherBrainFade FakeDeathToGrey { get; } = new("mother-brain-fake-death-to-grey", 8, 9, MotherBrainFadeLayer.Brain);
    public static MotherBrainFade FakeDeathFromGrey { get; } = new("mother-brain-fake-death-from-grey", 8, 5, MotherBrainFadeLayer.Brain);
    public static MotherBrainFade DrainToGrey { get; } = new("mother-brain-to-grey", 8, 17, MotherBrainFadeLayer.BodyDrain);
    public static MotherBrainFade RevivalFromGrey { get; } = new("mother-brain-from-grey", 8, 17, MotherBrainFadeLayer.BodyRevival);
    /// <summary>
    /// The longest sequence: 16 images at 17 updates each is 272 updates.
    /// </summary>
    public static MotherBrainFade DeathBody { get; } = new("mother-brain-death-body", 16, 17, MotherBrainFadeLayer.BodyDeath);
    public static MotherBrainFade CorpseFade { get; } = new("mother-brain-corpse-fade", 8, 17, MotherBrainFadeLayer.Corpse);
    /// <summary>
    /// 7 images at 1 update each, so the whole fade lasts 7 updates.
    /// </summary>
    public static MotherBrainFade RecoveryLights { get; } = new("mother-brain-recovery-lights", 7, 1, MotherBrainFadeLayer.RoomLights);
    public static MotherBrainFade BabyFade { get; } = new("mother-brain-baby-fade", 6, 9, MotherBrainFadeLayer.Baby);
}

[StateGraph]
public sealed partial class MotherBrainFade
{
    internal MotherBrainFade(string key, int imageCount, int imageUpdates, MotherBrainFadeLayer layer)
    {
        this.Key = Ensure.NotNull(key);
        this.Layer = layer;
        List<MotherBrainFadeImage> images = [];
        // The count is validated before the range is built, so a count below 1 throws before any
        // image exists; a count of 8 yields steps 0 through 7, each linked back to this fade.
        images.AddRange(Enumerable.Range(0, Ensure.BetweenInclusive(1, int.MaxValue, imageCount, nameof(imageCount))).Select(step => new MotherBrainFadeImage(this, step)));
        this.Images = images.AsReadOnly();
        this.ImageUpdates = Ensure.BetweenInclusive(1, int.MaxValue, imageUpdates, nameof(imageUpdates));
        this.Segments = new AnimationSegments<MotherBrainFadeSegment, MotherBrainFadeImage, NoAnimationCue>(
            new Dictionary<MotherBrainFadeSegment, AnimationBeat<MotherBrainFadeImage, NoAnimationCue>[]>
            {
                [MotherBrainFadeSegment.Images] = Images.Select(image => new AnimationBeat<MotherBrainFadeImage, NoAnimationCue>.Frame(image, imageUpdates)).ToArray<AnimationBeat<MotherBrainFadeImage, NoAnimationCue>>()
            });
        // Plays the whole segment once and stops rather than looping.
        this.Animation = new Animation<MotherBrainFadeSegment>([this.Segments.Whole(MotherBrainFadeSegment.Images)], AnimationEnd.Stops);
    }

    public string Key { get; }
    public MotherBrainFadeLayer Layer { get; }
    public IReadOnlyList<MotherBrainFadeImage> Images { get; }
    public int ImageUpdates { get; }
    internal AnimationSegments<MotherBrainFadeSegment, MotherBrainFadeImage, NoAnimationCue> Segments { get; }
    internal Animation<MotherBrainFadeSegment> Animation { get; }

    public override string ToString() => this.Key;
}
