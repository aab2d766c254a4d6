namespace SuperMetroid.Core.Enemies.Evir;

/// <summary>The evir's part listing and follow-up reach.</summary>
internal static partial class EvirPartListingDefinitions
{
    internal const int FollowUpReach = 2;

    /// <summary>
    /// Body is listed first, followed by Arms and Spit; FollowUpReach is 2 against these three
    /// members.
    /// </summary>
    internal static EnemyComposite<EvirMember> Listing { get; } = new(
    [
        EvirMember.Body,
        EvirMember.Arms,
        EvirMember.Spit
    ]);
}
