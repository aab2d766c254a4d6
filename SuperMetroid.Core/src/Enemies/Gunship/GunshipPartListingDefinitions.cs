/*
 * Lists the gunship's three composite members in order: top hull, bottom hull, entrance pad.
 */
namespace SuperMetroid.Core.Enemies.Gunship;

internal static partial class GunshipPartListingDefinitions
{
    internal static EnemyComposite<GunshipMember> Listing { get; } = new(
    [
        GunshipMember.TopHull,
        GunshipMember.BottomHull,
        GunshipMember.EntrancePad,
    ]);
}
