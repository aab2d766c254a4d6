/*
 * Singleton reaction markers that OumEntity matches by reference, so these exact instances must be
 * reused.
 */
namespace SuperMetroid.Core.Enemies.MaridiaSnails;

internal static partial class OumReactions
{
    internal static EnemyReaction DamagingTouch { get; } = EnemyReaction.OfSpecies("Oum.DamagingTouch");
    internal static EnemyReaction NonDamagingTouch { get; } = EnemyReaction.OfSpecies("Oum.NonDamagingTouch");
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Oum.Shot");
}
