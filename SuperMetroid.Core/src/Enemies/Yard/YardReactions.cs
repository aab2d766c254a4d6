using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// How a Yard answers being struck.
/// </summary>
/// <remarks>
/// <para>
/// One reaction, because only the cheap fragment exists and it
/// only ever does one thing — killing its segments and settling its group
/// into a forming half. <c>touchReactions</c> and <c>shotReaction</c> both
/// pointed at the cheap fragment's wrappers: Shot's power was <c>$0002</c>
/// which no ordinary shot reaches, and its second word selected no
/// expression, so the pair answered alike.
/// </para>
/// <para>
/// The other two <c>TouchReactionExpressions</c> entries include damage,
/// and which one this Yard earned has never been decided. The cheap
/// fragment is the one and only one
/// that ever ran.
/// </para>
/// </remarks>
[StateGraphCatalog]
internal static partial class YardReactions
{
    /// <summary>
    /// Touch and Shot are two separate reactions under distinct species keys, each built once and
    /// shared, even though the remarks above say the pair answer alike.
    /// </summary>
    internal static EnemyReaction Touch { get; } =
        EnemyReaction.OfSpecies("Yard.Touch");

    internal static EnemyReaction Shot { get; } =
        EnemyReaction.OfSpecies("Yard.Shot");
}
