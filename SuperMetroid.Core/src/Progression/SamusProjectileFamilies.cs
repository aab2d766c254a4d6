namespace SuperMetroid.Core.Progression;

/// <summary>Explicit names over the exhaustive projectile role identity so contact rules read their native meaning.</summary>
public static partial class SamusProjectileFamilies
{
    extension(SamusProjectileFamily family)
    {
        // Every family in the role table maps to FiredShot, Bomb or Explosion, so each family
        // answers true to exactly one of the two checks below.
        private SamusProjectileFamilyRole Role => SamusProjectileFamilyDefinitions.Roles[family];

        /// <summary>Whether contact belongs to the native explosion response rather than a singly targeted projectile.</summary>
        public bool IsBombOrExplosion => family.Role is SamusProjectileFamilyRole.Bomb or SamusProjectileFamilyRole.Explosion;

        /// <summary>Whether the family is a fired beam or missile shot.</summary>
        public bool IsBeamOrMissile => family.Role == SamusProjectileFamilyRole.FiredShot;
    }
}
