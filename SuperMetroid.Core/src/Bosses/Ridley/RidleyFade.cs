/*
 * Defines named fade sequences, each with images indexed by step from zero, plus static fades that
 * each have a key and an image count.
 */
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Bosses.Ridley;

public sealed partial class RidleyFade
{
    internal RidleyFade(string key, int imageCount)
    {
        Key = Ensure.NotNull(key);
        // Steps run from 0 to imageCount-1, and each image holds this fade and its step;
        // imageCount first goes through Ensure.BetweenInclusive with bounds 1 and int.MaxValue.
        Images = [.. Enumerable.Range(0, Ensure.BetweenInclusive(1, int.MaxValue, imageCount))
            .Select(step => new RidleyFadeImage(this, step))];
        // This is the final image, so a 16-image fade such as EyeFade ends at step 15.
        End = Images[^1];
    }
    public string Key { get; }
    public IReadOnlyList<RidleyFadeImage> Images { get; }
    public RidleyFadeImage End { get; }
    internal RidleyFadeImage ImageAt(int step) => Ensure.Element(Images, step);
    public override string ToString() => Key;
}

public static partial class RidleyFadeDefinitions
{
    public static RidleyFade EyeFade { get; } = new("ridley-eye-fade", imageCount: 16);
    public static RidleyFade BodyFade { get; } = new("ridley-body-fade", imageCount: 16);
    public static RidleyFade ArenaReveal { get; } = new("ridley-norfair-reveal", imageCount: 15);
    public static RidleyFade SelfDestructAlarm { get; } = new("ridley-alarm", imageCount: 16);
    public static RidleyFade GetawayFloorZoom { get; } = new("ridley-floor-zoom", imageCount: 9);
}
