namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// The destroyed-corpse reactions. A descriptor names these to leave its touch and shot to
/// the corpse's own reactions rather than the common behavior.
/// </summary>
internal static partial class CorpseReactions
{
    /// <summary>See the corpse's touch.</summary>
    internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Corpse.Touch");

    /// <summary>See the corpse's shot and bomb.</summary>
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Corpse.Shot");
}
