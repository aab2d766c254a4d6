namespace SuperMetroid.Core.Compatibility
{
    /// <summary>
    /// Shared instances: changing a place or fraction here changes every roll read through that
    /// field.
    /// </summary>
    internal static partial class BotwoonRandomRolls
    {
        internal static RandomSampleField WalkDestination { get; } = new(place: 3, fraction: 2);

        internal static RandomSampleField PathChoice { get; } = new(place: 1, fraction: 3);
    }
}
