namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// The Space Pirate's reactions: his touch and shot, and the Gold Ninja's shots
/// split over two hitboxes.
/// </summary>
internal static partial class SpacePirateReactions
{
    /// <summary>
    /// Touch is not in Own, so the pirate answers only his shot reactions himself.
    /// </summary>
    internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("SpacePirate.Touch");
    /// <summary>
    /// GoldNinjaOrdinary lists Shot before OrdinaryShot, while ShowingHitBurst lists it after. The
    /// two lists differ only in that order.
    /// </summary>
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("SpacePirate.Shot");
    internal static EnemyReaction GoldNinjaVulnerableHitboxShot { get; } = EnemyReaction.OfSpecies("SpacePirate.GoldNinjaVulnerableHitboxShot");
    /// <summary>
    /// Both Gold Ninja shots are in Own and in the hitbox check's shot list. InvincibleArmour
    /// claims only this one.
    /// </summary>
    internal static EnemyReaction GoldNinjaInvincibleHitboxShot { get; } = EnemyReaction.OfSpecies("SpacePirate.GoldNinjaInvincibleHitboxShot");

    /// <summary>The shot reactions to which the creature replies for himself.</summary>
    internal static IReadOnlyList<EnemyReaction> Own { get; } =
        [Shot, GoldNinjaVulnerableHitboxShot, GoldNinjaInvincibleHitboxShot];

    /// <summary>The Gold Ninja's ordinary reactions: his own shot, then the generic <see cref="EnemyReaction.OrdinaryShot"/>.</summary>
    internal static IReadOnlyList<EnemyReaction> GoldNinjaOrdinary { get; } =
        [Shot, EnemyReaction.OrdinaryShot];

    /// <summary>The invincible armour's claim.</summary>
    internal static IReadOnlyList<EnemyReaction> InvincibleArmour { get; } = [GoldNinjaInvincibleHitboxShot];

    /// <summary>The reactions claimed while the hit burst shows: the generic ordinary shot, then his own shot.</summary>
    internal static IReadOnlyList<EnemyReaction> ShowingHitBurst { get; } =
        [EnemyReaction.OrdinaryShot, Shot];
}
