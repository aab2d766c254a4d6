/*
 * Provides one shared composite that lists the Hibashi parts: flame, then hitbox.
 */
namespace SuperMetroid.Core.Enemies.Hibashi;

using SuperMetroid.Core;

[StateGraphCatalog]
internal static partial class HibashiPartListingDefinitions
{
    /// <summary>
    /// Created once at type initialization and returned on every read.
    /// </summary>
    internal static EnemyComposite<HibashiMember> Listing { get; } =
        new([HibashiMember.Flame, HibashiMember.Hitbox]);
}
