/*
 * Gives every SamusProjectileSegment value a fixed string saved name, held in the Installed table,
 * and registers the class, the segment enum and InstalledKeys<SamusProjectileSegment> with a state
 * graph registry. __StateRegister runs as one sequence: the Begin gate first, then the class name,
 * the enum and the generic keys type, and last the catalog entry that exposes Installed. Installed
 * is built during type initialization, and StateGraphCatalogInitializations.Mark is called only
 * after it. The other registration members only pass the registry through and store no state of
 * their own.
 */
namespace SuperMetroid.Core.Samus.Projectiles;
/// <summary>
/// Gives each projectile animation segment a fixed saved name.
/// </summary>
internal static partial class SamusProjectileSegmentKeys
{
    /// <summary>
    /// Follows the same pattern as the other registrations: Begin gates it, and the generic
    /// InstalledKeys type registers through its own hook.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before any Name, Enum or Catalog call, so
        // the registry gets nothing further for this class on that call. typeof does not run the
        // class's static initializers, so this check never forces Installed to be built.
        if (!__registry.Begin(typeof(SamusProjectileSegmentKeys))) return;
        // The saved name is a string literal that matches this namespace and class name as they
        // are written now. Moving or renaming the class keeps this string, so the class still
        // saves under it; changing the literal changes the saved name.
        __registry.Name(typeof(SamusProjectileSegmentKeys), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentKeys"));
        // Registers the segment enum under its own literal name, whose namespace part matches the
        // namespace declared above. The string is separate from the enum's real name, so renaming
        // or moving the enum leaves this saved name as it is.
        __registry.Enum<SamusProjectileSegment>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment"));
        // InstalledKeys registers separately because Installed below is of that type and is
        // exposed through the catalog.
        InstalledKeys<SamusProjectileSegment>.__StateRegister(__registry);
        // Uses the same literal string as the enum registration above, so both calls give the enum
        // the same name.
        __registry.Enum<SamusProjectileSegment>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment"));
        // The same generic hook as the call above, with the same type argument, so both calls pass
        // the registry the same InstalledKeys<SamusProjectileSegment> registration.
        InstalledKeys<SamusProjectileSegment>.__StateRegister(__registry);
        // Comes after the enum and keys registrations in this method, and publishes one member
        // under the literal key "Installed". Because the key is a literal, renaming the property
        // keeps the catalog key. The lambda reads Installed only when the registry invokes it, not
        // while Catalog is being called, so building the table waits until the registry asks for
        // the value.
        __registry.Catalog(typeof(SamusProjectileSegmentKeys), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentKeys"), new StateGraphCatalogMember("Installed", () => Installed));
    }

    /// <summary>
    /// Each string is written out instead of coming from nameof or ToString. Renaming a member
    /// keeps its saved name, so ChargedSpazerWaveUpWaving still saves as
    /// "ChargedSpazerWaveUpWaving" after a rename, while editing a string changes the saved name.
    /// The entries use indexer initializers, so a member listed twice silently keeps its last
    /// string instead of throwing as Add would. Two members given the same string would share one
    /// saved name.
    /// </summary>
    internal static InstalledKeys<SamusProjectileSegment> Installed { get; } = new InstalledKeys<SamusProjectileSegment>(new System.Collections.Generic.Dictionary<SamusProjectileSegment, string>()
    {
        [SamusProjectileSegment.PowerUp] = "PowerUp", [SamusProjectileSegment.PowerUpRight] = "PowerUpRight", [SamusProjectileSegment.PowerRight] = "PowerRight", [SamusProjectileSegment.PowerDownRight] = "PowerDownRight", [SamusProjectileSegment.PowerDown] = "PowerDown", [SamusProjectileSegment.PowerDownLeft] = "PowerDownLeft", [SamusProjectileSegment.PowerLeft] = "PowerLeft", [SamusProjectileSegment.PowerUpLeft] = "PowerUpLeft",
        [SamusProjectileSegment.WaveUp] = "WaveUp", [SamusProjectileSegment.WaveVertical] = "WaveVertical", [SamusProjectileSegment.WaveRisingDiagonal] = "WaveRisingDiagonal", [SamusProjectileSegment.WaveHorizontal] = "WaveHorizontal", [SamusProjectileSegment.WaveFallingDiagonal] = "WaveFallingDiagonal",
        [SamusProjectileSegment.Ice] = "Ice",
        [SamusProjectileSegment.SpazerUp] = "SpazerUp", [SamusProjectileSegment.SpazerUpSpread] = "SpazerUpSpread", [SamusProjectileSegment.SpazerUpRight] = "SpazerUpRight", [SamusProjectileSegment.SpazerUpRightSpread] = "SpazerUpRightSpread", [SamusProjectileSegment.SpazerRight] = "SpazerRight", [SamusProjectileSegment.SpazerRightSpread] = "SpazerRightSpread", [SamusProjectileSegment.SpazerDownRight] = "SpazerDownRight", [SamusProjectileSegment.SpazerDownRightSpread] = "SpazerDownRightSpread", [SamusProjectileSegment.SpazerDown] = "SpazerDown", [SamusProjectileSegment.SpazerDownSpread] = "SpazerDownSpread", [SamusProjectileSegment.SpazerDownLeft] = "SpazerDownLeft", [SamusProjectileSegment.SpazerDownLeftSpread] = "SpazerDownLeftSpread", [SamusProjectileSegment.SpazerLeft] = "SpazerLeft", [SamusProjectileSegment.SpazerLeftSpread] = "SpazerLeftSpread", [SamusProjectileSegment.SpazerUpLeft] = "SpazerUpLeft", [SamusProjectileSegment.SpazerUpLeftSpread] = "SpazerUpLeftSpread",
        [SamusProjectileSegment.SpazerWaveUp] = "SpazerWaveUp", [SamusProjectileSegment.SpazerWaveUpRight] = "SpazerWaveUpRight", [SamusProjectileSegment.SpazerWaveRight] = "SpazerWaveRight", [SamusProjectileSegment.SpazerWaveDownRight] = "SpazerWaveDownRight", [SamusProjectileSegment.SpazerWaveDown] = "SpazerWaveDown", [SamusProjectileSegment.SpazerWaveDownLeft] = "SpazerWaveDownLeft", [SamusProjectileSegment.SpazerWaveLeft] = "SpazerWaveLeft", [SamusProjectileSegment.SpazerWaveUpLeft] = "SpazerWaveUpLeft",
        [SamusProjectileSegment.PlasmaVertical] = "PlasmaVertical", [SamusProjectileSegment.PlasmaVerticalFullLength] = "PlasmaVerticalFullLength", [SamusProjectileSegment.PlasmaRisingDiagonal] = "PlasmaRisingDiagonal", [SamusProjectileSegment.PlasmaRisingDiagonalFullLength] = "PlasmaRisingDiagonalFullLength", [SamusProjectileSegment.PlasmaHorizontal] = "PlasmaHorizontal", [SamusProjectileSegment.PlasmaHorizontalFullLength] = "PlasmaHorizontalFullLength", [SamusProjectileSegment.PlasmaFallingDiagonal] = "PlasmaFallingDiagonal", [SamusProjectileSegment.PlasmaFallingDiagonalFullLength] = "PlasmaFallingDiagonalFullLength",
        [SamusProjectileSegment.PlasmaIceWaveVertical] = "PlasmaIceWaveVertical", [SamusProjectileSegment.PlasmaWaveVertical] = "PlasmaWaveVertical", [SamusProjectileSegment.PlasmaIceWaveRisingDiagonal] = "PlasmaIceWaveRisingDiagonal", [SamusProjectileSegment.PlasmaWaveRisingDiagonal] = "PlasmaWaveRisingDiagonal", [SamusProjectileSegment.PlasmaWaveHorizontal] = "PlasmaWaveHorizontal", [SamusProjectileSegment.PlasmaWaveHorizontalSwing] = "PlasmaWaveHorizontalSwing", [SamusProjectileSegment.PlasmaIceWaveFallingDiagonal] = "PlasmaIceWaveFallingDiagonal", [SamusProjectileSegment.PlasmaWaveFallingDiagonal] = "PlasmaWaveFallingDiagonal",
        [SamusProjectileSegment.ChargedPowerUp] = "ChargedPowerUp", [SamusProjectileSegment.ChargedPowerUpRight] = "ChargedPowerUpRight", [SamusProjectileSegment.ChargedPowerRight] = "ChargedPowerRight", [SamusProjectileSegment.ChargedPowerDownRight] = "ChargedPowerDownRight", [SamusProjectileSegment.ChargedPowerDown] = "ChargedPowerDown", [SamusProjectileSegment.ChargedPowerDownLeft] = "ChargedPowerDownLeft", [SamusProjectileSegment.ChargedPowerLeft] = "ChargedPowerLeft", [SamusProjectileSegment.ChargedPowerUpLeft] = "ChargedPowerUpLeft",
        [SamusProjectileSegment.ChargedWaveUp] = "ChargedWaveUp", [SamusProjectileSegment.ChargedWaveVertical] = "ChargedWaveVertical", [SamusProjectileSegment.ChargedWaveRisingDiagonal] = "ChargedWaveRisingDiagonal", [SamusProjectileSegment.ChargedWaveHorizontal] = "ChargedWaveHorizontal", [SamusProjectileSegment.ChargedWaveFallingDiagonal] = "ChargedWaveFallingDiagonal",
        [SamusProjectileSegment.ChargedIce] = "ChargedIce", [SamusProjectileSegment.ChargedIceWaveUp] = "ChargedIceWaveUp", [SamusProjectileSegment.ChargedIceWaveVertical] = "ChargedIceWaveVertical", [SamusProjectileSegment.ChargedIceWaveRisingDiagonal] = "ChargedIceWaveRisingDiagonal", [SamusProjectileSegment.ChargedIceWaveHorizontal] = "ChargedIceWaveHorizontal", [SamusProjectileSegment.ChargedIceWaveFallingDiagonal] = "ChargedIceWaveFallingDiagonal",
        [SamusProjectileSegment.ChargedSpazerVertical] = "ChargedSpazerVertical", [SamusProjectileSegment.ChargedSpazerVerticalSpread] = "ChargedSpazerVerticalSpread", [SamusProjectileSegment.ChargedSpazerRisingDiagonal] = "ChargedSpazerRisingDiagonal", [SamusProjectileSegment.ChargedSpazerRisingDiagonalSpread] = "ChargedSpazerRisingDiagonalSpread", [SamusProjectileSegment.ChargedSpazerHorizontal] = "ChargedSpazerHorizontal", [SamusProjectileSegment.ChargedSpazerHorizontalSpread] = "ChargedSpazerHorizontalSpread", [SamusProjectileSegment.ChargedSpazerFallingDiagonal] = "ChargedSpazerFallingDiagonal", [SamusProjectileSegment.ChargedSpazerFallingDiagonalSpread] = "ChargedSpazerFallingDiagonalSpread",
        [SamusProjectileSegment.ChargedSpazerWaveUp] = "ChargedSpazerWaveUp", [SamusProjectileSegment.ChargedSpazerWaveUpWaving] = "ChargedSpazerWaveUpWaving", [SamusProjectileSegment.ChargedSpazerWaveUpRight] = "ChargedSpazerWaveUpRight", [SamusProjectileSegment.ChargedSpazerWaveUpRightWaving] = "ChargedSpazerWaveUpRightWaving", [SamusProjectileSegment.ChargedSpazerWaveRight] = "ChargedSpazerWaveRight", [SamusProjectileSegment.ChargedSpazerWaveRightWaving] = "ChargedSpazerWaveRightWaving", [SamusProjectileSegment.ChargedSpazerWaveDownRight] = "ChargedSpazerWaveDownRight", [SamusProjectileSegment.ChargedSpazerWaveDownRightWaving] = "ChargedSpazerWaveDownRightWaving", [SamusProjectileSegment.ChargedSpazerWaveDown] = "ChargedSpazerWaveDown", [SamusProjectileSegment.ChargedSpazerWaveDownWaving] = "ChargedSpazerWaveDownWaving", [SamusProjectileSegment.ChargedSpazerWaveDownLeft] = "ChargedSpazerWaveDownLeft", [SamusProjectileSegment.ChargedSpazerWaveDownLeftWaving] = "ChargedSpazerWaveDownLeftWaving", [SamusProjectileSegment.ChargedSpazerWaveLeft] = "ChargedSpazerWaveLeft", [SamusProjectileSegment.ChargedSpazerWaveLeftWaving] = "ChargedSpazerWaveLeftWaving", [SamusProjectileSegment.ChargedSpazerWaveUpLeft] = "ChargedSpazerWaveUpLeft", [SamusProjectileSegment.ChargedSpazerWaveUpLeftWaving] = "ChargedSpazerWaveUpLeftWaving",
        [SamusProjectileSegment.ChargedPlasmaVertical] = "ChargedPlasmaVertical", [SamusProjectileSegment.ChargedPlasmaVerticalFullLength] = "ChargedPlasmaVerticalFullLength", [SamusProjectileSegment.ChargedPlasmaRisingDiagonal] = "ChargedPlasmaRisingDiagonal", [SamusProjectileSegment.ChargedPlasmaRisingDiagonalFullLength] = "ChargedPlasmaRisingDiagonalFullLength", [SamusProjectileSegment.ChargedPlasmaHorizontal] = "ChargedPlasmaHorizontal", [SamusProjectileSegment.ChargedPlasmaHorizontalFullLength] = "ChargedPlasmaHorizontalFullLength", [SamusProjectileSegment.ChargedPlasmaFallingDiagonal] = "ChargedPlasmaFallingDiagonal", [SamusProjectileSegment.ChargedPlasmaFallingDiagonalFullLength] = "ChargedPlasmaFallingDiagonalFullLength",
        [SamusProjectileSegment.ChargedPlasmaWaveVertical] = "ChargedPlasmaWaveVertical", [SamusProjectileSegment.ChargedPlasmaWaveVerticalWaving] = "ChargedPlasmaWaveVerticalWaving", [SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonal] = "ChargedPlasmaWaveRisingDiagonal", [SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonalWaving] = "ChargedPlasmaWaveRisingDiagonalWaving", [SamusProjectileSegment.ChargedPlasmaWaveHorizontal] = "ChargedPlasmaWaveHorizontal", [SamusProjectileSegment.ChargedPlasmaWaveHorizontalWaving] = "ChargedPlasmaWaveHorizontalWaving", [SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonal] = "ChargedPlasmaWaveFallingDiagonal", [SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonalWaving] = "ChargedPlasmaWaveFallingDiagonalWaving",
        [SamusProjectileSegment.MissileUp] = "MissileUp", [SamusProjectileSegment.MissileUpRight] = "MissileUpRight", [SamusProjectileSegment.MissileRight] = "MissileRight", [SamusProjectileSegment.MissileDownRight] = "MissileDownRight", [SamusProjectileSegment.MissileDown] = "MissileDown", [SamusProjectileSegment.MissileDownLeft] = "MissileDownLeft", [SamusProjectileSegment.MissileLeft] = "MissileLeft", [SamusProjectileSegment.MissileUpLeft] = "MissileUpLeft",
        [SamusProjectileSegment.SuperMissileUp] = "SuperMissileUp", [SamusProjectileSegment.SuperMissileUpRight] = "SuperMissileUpRight", [SamusProjectileSegment.SuperMissileRight] = "SuperMissileRight", [SamusProjectileSegment.SuperMissileDownRight] = "SuperMissileDownRight", [SamusProjectileSegment.SuperMissileDown] = "SuperMissileDown", [SamusProjectileSegment.SuperMissileDownLeft] = "SuperMissileDownLeft", [SamusProjectileSegment.SuperMissileLeft] = "SuperMissileLeft", [SamusProjectileSegment.SuperMissileUpLeft] = "SuperMissileUpLeft", [SamusProjectileSegment.SuperMissileLink] = "SuperMissileLink",
        [SamusProjectileSegment.PowerBomb] = "PowerBomb", [SamusProjectileSegment.FastPowerBomb] = "FastPowerBomb", [SamusProjectileSegment.Bomb] = "Bomb", [SamusProjectileSegment.FastBomb] = "FastBomb",
        [SamusProjectileSegment.BeamExplosion] = "BeamExplosion",
        [SamusProjectileSegment.MissileExplosion] = "MissileExplosion",
        [SamusProjectileSegment.BombExplosion] = "BombExplosion",
        [SamusProjectileSegment.PlasmaSpecialAttack] = "PlasmaSpecialAttack",
        [SamusProjectileSegment.SuperMissileExplosion] = "SuperMissileExplosion",
        [SamusProjectileSegment.ShinesparkEcho] = "ShinesparkEcho",
        [SamusProjectileSegment.SpazerSpecialAttackTrail] = "SpazerSpecialAttackTrail",
        [SamusProjectileSegment.SpazerSpecialAttackTrailWidest] = "SpazerSpecialAttackTrailWidest",
        [SamusProjectileSegment.WaveSpecialAttack] = "WaveSpecialAttack",
    });

    /// <summary>
    /// Runs after Installed is built, since static initializers run in textual order.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusProjectileSegmentKeys));
}
