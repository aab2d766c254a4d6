using System.Collections.Immutable;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Bosses.Phantoon;

// The composite a room lists for Phantoon: the four enemy definitions he is made of - his body, his
// eye, his tentacles and his mouth (doc/dev/designs/phantoon/boss-enemy-model.md).
internal static partial class PhantoonPartListingDefinitions
{
    /// <summary>
    /// This is a get-only static built once, so every room that lists Phantoon shares this one
    /// composite of four definitions.
    /// </summary>
    internal static EnemyComposite<EnemyDefinitionId> Listing { get; } = new(
    [
        EnemyDefinitionId.PhantoonBody,
        EnemyDefinitionId.PhantoonEye,
        EnemyDefinitionId.PhantoonTentacles,
        EnemyDefinitionId.PhantoonMouth]);
}
