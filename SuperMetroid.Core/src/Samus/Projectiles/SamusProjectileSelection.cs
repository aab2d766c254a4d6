/*
 * Maps beam combinations (charged or not), missiles, bombs, beam echoes and special attacks to
 * projectile kinds, mostly through lookup tables in SamusProjectileSelectionDefinitions. The
 * charged and uncharged shot tables are checked when the type initializes, so every equippable
 * combination has an entry. Non-equippable combinations fall back to an unauthored-shot source
 * instead. A shot's animation comes from its kind, except for a charged shot holding every beam,
 * which has its own per-direction table. The class also registers its enums, maps and two shot
 * tables with a state-graph registry.
 */
using System.IO;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Which projectile kind a beam combination, a missile, a bomb or a special attack fires.
/// </summary>
    internal static partial class SamusProjectileSelection
    {
        internal static SamusProjectileKind BeamShot(SamusBeamCombination beams, bool charged)
        {
            // The tables are only guaranteed to cover equippable combinations, so other
            // combinations are routed away here before the indexer could throw
            // KeyNotFoundException.
            if (!beams.CanBeEquipped)
                return SamusProjectileSelectionDefinitions.UnauthoredShots.Shot(beams, charged);
            return (charged ? ChargedShots : UnchargedShots)[beams];
        }

        internal static SamusProjectileSegment? BeamShotAnimation(SamusBeamCombination beams, bool charged, SamusProjectileDirection direction)
        {
            // For charged with HoldsEveryBeam true, the kind's animation is bypassed and the
            // animation is chosen by direction alone; uncharged with every beam still uses the
            // kind's animation.
            if (!IsMurderBeam(beams, charged))
                return SamusProjectileKinds.Animation(BeamShot(beams, charged), direction);
            return SamusProjectileSelectionDefinitions.MurderBeamAnimations.Animation(direction);
        }

        internal static bool IsMurderBeam(SamusBeamCombination beams, bool charged)
        {
            return charged && beams.HoldsEveryBeam;
        }

        internal static SamusProjectileKind Missile(bool super)
        {
            return super ? SamusProjectileKind.SuperMissile : SamusProjectileKind.Missile;
        }

        internal static SamusProjectileKind Bomb(SamusBombKind kind)
        {
            // A plain indexer with no validation table check, so a bomb kind missing from Bombs
            // throws KeyNotFoundException on use.
            return SamusProjectileSelectionDefinitions.Bombs[kind];
        }

        internal static SamusProjectileKind? SpecialAttack(SamusBeamCombination beams)
        {
            // Unlike BeamShot, a non-equippable combination throws here, while an equippable one
            // absent from SpecialAttacks yields null.
            if (!beams.CanBeEquipped)
                throw new InvalidOperationException($"{beams} fires no special attack.");
            return SamusProjectileSelectionDefinitions.SpecialAttacks.TryGetValue(beams, out SamusProjectileKind kind)
                ? kind
                : null;
        }

        internal static SamusProjectileKind SpecialAttackParticles(SamusBeamCombination beams)
        {
            // Uses the indexer, so a combination absent from SpecialAttacks throws
            // KeyNotFoundException rather than returning null as SpecialAttack does.
            return SamusProjectileSelectionDefinitions.SpecialAttacks[beams];
        }

        internal static SamusProjectileKind Echo(SamusBeamEcho echo)
        {
            return SamusProjectileSelectionDefinitions.Echoes[echo];
        }

        private static System.Collections.Generic.IReadOnlyDictionary<SamusBeamCombination, SamusProjectileKind> EveryEquippable(
            System.Collections.Generic.IReadOnlyDictionary<SamusBeamCombination, SamusProjectileKind> shots)
        {
            // Enum.GetValues walks every declared value, and the first equippable one without a
            // key throws. Because this runs from static initializers, the failure surfaces as a
            // TypeInitializationException the first time the class is used.
            foreach (SamusBeamCombination combination in Enum.GetValues<SamusBeamCombination>())
                if (combination.CanBeEquipped && !shots.ContainsKey(combination))
                    throw new InvalidDataException($"The equippable combination {combination} fires no shot kind.");
            return shots;
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, nothing below is registered.
            if (!__registry.Begin(typeof(SamusProjectileSelection))) return;
            __registry.Name(typeof(SamusProjectileSelection), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSelection"));
            __registry.Enum<SamusBeamCombination>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamCombination"));
            __registry.Enum<SamusProjectileKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileKind"));
            __registry.Map<SamusBeamCombination, SamusProjectileKind>();
            __registry.Enum<SamusBeamCombination>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamCombination"));
            __registry.Enum<SamusProjectileKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileKind"));
            __registry.Map<SamusBeamCombination, SamusProjectileKind>();
            // The lambdas read the properties when invoked, returning the same validated
            // dictionaries built at type initialization.
            __registry.Catalog(typeof(SamusProjectileSelection), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSelection"), new StateGraphCatalogMember("ChargedShots", () => ChargedShots), new StateGraphCatalogMember("UnchargedShots", () => UnchargedShots));
        }

        private static System.Collections.Generic.IReadOnlyDictionary<SamusBeamCombination, SamusProjectileKind> ChargedShots { get; } = EveryEquippable(SamusProjectileSelectionDefinitions.ChargedBeamShots);

        private static System.Collections.Generic.IReadOnlyDictionary<SamusBeamCombination, SamusProjectileKind> UnchargedShots { get; } = EveryEquippable(SamusProjectileSelectionDefinitions.UnchargedBeamShots);

        /// <summary>
        /// Static initializers run in textual order, so this runs only after both shot tables have
        /// been built and validated.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusProjectileSelection));
    }
