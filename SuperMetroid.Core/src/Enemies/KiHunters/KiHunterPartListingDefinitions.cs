/*
 * Lists the KiHunter's parts, body then wings, as one enemy composite.
 */
namespace SuperMetroid.Core.Enemies.KiHunters;

internal static partial class KiHunterPartListingDefinitions
{
    internal static EnemyComposite<KiHunterMember> Listing { get; } = new(
    [
        KiHunterMember.Body, KiHunterMember.Wings,
    ]);
}
