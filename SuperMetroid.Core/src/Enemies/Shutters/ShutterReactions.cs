namespace SuperMetroid.Core.Enemies.Shutters;

/// <summary>
/// The contact identities of a shutter: how it reacts to being touched and to being shot.
/// </summary>
internal static partial class ShutterReactions
{
    /// <summary>
    /// Built once, so every shutter shares these two reaction instances.
    /// </summary>
    internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Shutter.Touch");
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Shutter.Shot");
}
