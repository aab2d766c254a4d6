using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Boyon;

/// <summary>
/// The speeds a Boyon rides along its bounce curve. The speed at an entry is the rising sample of
/// that entry, times the Boyon's speed multiplier; past the last sample the saturated sample stands
/// in. Entry 0 is the top, where the Boyon all but stops.
/// </summary>
internal static partial class BoyonBounceCurve
{
    /// <summary>
    /// The speed at <paramref name="place"/>, scaled by <paramref name="speedMultiplier"/>. Past the
    /// top the Boyon stands still.
    /// </summary>
    internal static UnsignedSixteenSixteen SpeedAt(BoyonCurvePlace place, int speedMultiplier)
    {
        Ensure.AtLeastZero(speedMultiplier, nameof(speedMultiplier));
        if (place.IsPastTheTop)
        {
            return default;
        }

        var samples = BoyonSpeedDefinitions.RisingSamples;
        var sample = place.EntryFromTop < samples.Length
            ? samples[place.EntryFromTop]
            : BoyonSpeedDefinitions.SaturatedSample;
        return sample.Times(speedMultiplier);
    }

    /// <summary>
    /// The entry the Boyon rests at: the first entry, going down from the top, where the climb from
    /// it to the top reaches <paramref name="jumpHeight"/> whole pixels. A height of zero or less rests
    /// at the top itself.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">A positive height with a speed multiplier below 1, which never climbs.</exception>
    internal static BoyonCurvePlace BaselineFor(int jumpHeight, int speedMultiplier)
    {
        if (jumpHeight <= 0)
        {
            return BoyonCurvePlace.Top;
        }

        if (speedMultiplier < 1)
        {
            throw new ArgumentOutOfRangeException(nameof(speedMultiplier), speedMultiplier,
                "A Boyon with no speed never climbs to its jump height.");
        }

        // The climb from an entry passes every entry above it, so the sums run from the top down.
        var climb = default(UnsignedSixteenSixteen);
        var place = BoyonCurvePlace.Top;
        while (true)
        {
            climb += SpeedAt(place, speedMultiplier);
            if (climb.Whole >= jumpHeight)
            {
                return place;
            }

            place = place.Lower;
        }
    }
}
