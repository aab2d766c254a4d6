namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>The installed Samus colour tables: visor, hurt, suit, full-body cycle, charge, hyper beam and crystal
/// flash colours.</summary>
public sealed partial record SamusMapColourTables(
    InstalledSamusVisorColors Visor,
    InstalledSamusHurtColors Hurt,
    InstalledSamusSuitColors Suits,
    SamusFullBodyCycleColours FullBodyCycles,
    SamusChargeColours Charge,
    SamusHyperBeamColours HyperBeam,
    InstalledCrystalFlashColors CrystalFlash
);
