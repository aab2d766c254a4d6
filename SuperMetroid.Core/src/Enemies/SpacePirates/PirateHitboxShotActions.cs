/*
 * Decides how a space pirate's hitbox answers one of Samus's projectiles: run the normal reaction,
 * ignore the shot, or reflect it as a beam, missile or super missile. The gold ninja selector
 * checks reaction sets first, then uses a lazily built table keyed by projectile family, whose
 * entries name the reflected family and read the matching vulnerability from the enemy's
 * definition. The hit-burst helpers say whether a reaction shows a burst, with overloads that take
 * the reaction out of bomb and shot hit contexts.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Enemies.SpacePirates;

internal static partial class PirateHitboxShotActions
{

    internal static PirateHitboxShotAction SelectGoldNinjaHitboxShotAction(
        RoomEnemyOccupant enemy,
        SamusProjectileOccupant held,
        EnemyReaction hitboxShot)
    {
        _ = held.Projectile;
        // Ordinary gold ninja reactions return Normal before the projectile family is even read.
        if (SpacePirateReactions.GoldNinjaOrdinary.Contains(hitboxShot))
            return PirateHitboxShotAction.Normal;

        var family = held.Type.Family;

        // Under invincible armour, any family in the table is reflected whatever the enemy's
        // vulnerabilities, and families outside the table are ignored.
        if (SpacePirateReactions.InvincibleArmour.Contains(hitboxShot))
        {
            // A super missile still awaiting ignition is ignored rather than reflected.
            if (family == SamusProjectileFamily.SuperMissile
                && held.KindState is { AwaitsIgnitionAsFired: true })
                return PirateHitboxShotAction.Ignore;
            return !BeamAndMissileVulnerabilities.TryGetValue(family, out var reflect)
                ? PirateHitboxShotAction.Ignore
                : PirateHitboxShotAction.Reflect(reflect.Family);
        }

        // Outside armour, a family with no table entry is ignored as well.
        if (!BeamAndMissileVulnerabilities.TryGetValue(family, out var outcome))
            return PirateHitboxShotAction.Ignore;

        // For example, a missile is reflected as a missile if the pirate's missile vulnerability
        // has no multiplier or freezes without damage. Any vulnerability that deals damage runs
        // the normal reaction instead.
        var vulnerability = outcome.VulnerabilityOf(EnemyVulnerabilities.Of(Ensure.NotNull(enemy, nameof(enemy)).Definition), held);
        return vulnerability.Multiplier.IsNone || vulnerability.FreezesWithoutDamage
            ? PirateHitboxShotAction.Reflect(outcome.Family)
            : PirateHitboxShotAction.Normal;
    }

    internal static bool ShowsHitBurst(EnemyReaction reaction)
    {
        return SpacePirateReactions.ShowingHitBurst.Contains(reaction);
    }

    internal static bool ShowsHitBurst(EnemyBombHitContext context)
    {
        return ShowsHitBurst(Ensure.NotNull(context, nameof(context)).SelectedShot);
    }

    internal static bool ShowsHitBurst(EnemyShotHitContext context)
    {
        return ShowsHitBurst(Ensure.NotNull(context, nameof(context)).HitboxShot);
    }

    /// <summary>
    /// Gold ninja bursts depend only on the reaction being ordinary, not on the shared
    /// ShowingHitBurst set.
    /// </summary>
    internal static bool GoldNinjaShowsHitBurst(EnemyReaction reaction)
    {
        return Ensure.NotNull(reaction, nameof(reaction)).IsOrdinary;
    }

    internal static bool GoldNinjaShowsHitBurst(EnemyBombHitContext context)
    {
        return GoldNinjaShowsHitBurst(Ensure.NotNull(context, nameof(context)).SelectedShot);
    }

    internal static bool GoldNinjaShowsHitBurst(EnemyShotHitContext context)
    {
        return GoldNinjaShowsHitBurst(Ensure.NotNull(context, nameof(context)).HitboxShot);
    }

    /// <summary>
    /// Built on first access through the field-backed getter and reused afterwards. Beam entries
    /// look up the held projectile's beam combination, while missile entries read fixed ordnance
    /// values.
    /// </summary>
    private static IReadOnlyDictionary<SamusProjectileFamily, ReflectableShot> BeamAndMissileVulnerabilities => field ??= new Dictionary<SamusProjectileFamily, ReflectableShot>
    {
        [SamusProjectileFamily.Beam] = new(
            ReflectableShotFamily.Beam,
            static (vulnerabilities, held) => vulnerabilities.ForBeam(held.Type.BeamCombination)),
        [SamusProjectileFamily.Missile] = new(
            ReflectableShotFamily.Missile,
            static (vulnerabilities, held) => vulnerabilities.Ordnance.Missile),
        [SamusProjectileFamily.SuperMissile] = new(
            ReflectableShotFamily.SuperMissile,
            static (vulnerabilities, held) => vulnerabilities.Ordnance.SuperMissile),
    };

    private sealed record ReflectableShot
    {
        public ReflectableShotFamily Family { get; init; }
        public Func<EnemyVulnerabilities, SamusProjectileOccupant, EnemyWeaponVulnerability> VulnerabilityOf { get; init; }

        public ReflectableShot(
            ReflectableShotFamily Family,
            Func<EnemyVulnerabilities, SamusProjectileOccupant, EnemyWeaponVulnerability> VulnerabilityOf)
        {
            this.Family = Family;
            this.VulnerabilityOf = VulnerabilityOf;
        }

    }

    /// <summary>
    /// Normal sets RunsNormalReaction, Reflect sets Reflected, and Ignore leaves both unset. The
    /// private constructor limits instances to these three.
    /// </summary>
    internal sealed record PirateHitboxShotAction
    {
        internal static PirateHitboxShotAction Normal { get; } = new()
        {
            RunsNormalReaction = true,
        };
        internal static PirateHitboxShotAction Ignore { get; } = new();

        internal static PirateHitboxShotAction Reflect(ReflectableShotFamily family)
        {
            return new PirateHitboxShotAction { Reflected = family };
        }

        internal bool RunsNormalReaction { get; private init; }
        internal ReflectableShotFamily? Reflected { get; private init; }

        private PirateHitboxShotAction() { }
    }

}
