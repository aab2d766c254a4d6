namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
/// The Powamp contact reactions (SPEC.md 19.10.1c.6), each resolved by its species key.
/// </summary>
internal static partial class PowampReactions
{
    /// <summary>The reaction to a touch between Samus and the Powamp.</summary>
    internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Powamp.Touch");

    /// <summary>The reaction to a shot hitting the Powamp.</summary>
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Powamp.Shot");
}
