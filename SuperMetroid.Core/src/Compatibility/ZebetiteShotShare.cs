namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The Zebetite shot recipient.
/// </summary>
public static partial class ZebetiteShotShare
{
    /// <summary>
    /// The place whose hitbox must be checked this update: the linked half when there is one, otherwise the first place.
    /// </summary>
    /// <param name="firstPlace">The first place.</param>
    /// <param name="linkedHalf">The other half's copy of the boss's collision area, or none.</param>
    public static TPlace Recipient<TPlace>(TPlace firstPlace, TPlace? linkedHalf) where TPlace : class => linkedHalf ?? Ensure.NotNull(firstPlace, nameof(firstPlace));
}
