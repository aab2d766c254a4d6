namespace SuperMetroid.Core.Progression;

/// <summary>Native family, beam-override, charge, and beam-echo facts for one collided projectile hazard.</summary>
public readonly partial record struct SamusProjectileType
{
    /// <summary>
    /// The constructor is private, so values come only from the factories and AsFamily below.
    /// </summary>
    private SamusProjectileType(SamusProjectileFamily family, SamusBeamCombination beams, bool charged, SamusBeamEcho? echo)
    {
        Family = family;
        BeamCombination = beams;
        IsChargedBeam = charged;
        Echo = echo;
    }

    /// <summary>Native projectile family responsible for this hazard.</summary>
    public SamusProjectileFamily Family { get; }

    /// <summary>Beam combination carried by this projectile, particularly for beam-backed hazards.</summary>
    public SamusBeamCombination BeamCombination { get; }

    /// <summary>Whether this projectile is a fully charged beam.</summary>
    public bool IsChargedBeam { get; }

    /// <summary>Beam echo this hazard stands for, if any.</summary>
    public SamusBeamEcho? Echo { get; }

    /// <summary>
    /// Ordinary fired beams never carry an echo.
    /// </summary>
    internal static SamusProjectileType Beam(SamusBeamCombination beams, bool charged) => new(SamusProjectileFamily.Beam, beams, charged, null);

    /// <summary>
    /// Non-beam families get Power, whose component set is None, so HasAnyBeam is false for them
    /// whatever flags are passed.
    /// </summary>
    internal static SamusProjectileType Of(SamusProjectileFamily family) => new(family, SamusBeamCombination.Power, false, null);

    internal static SamusProjectileType EchoOf(SamusBeamEcho echo)
    {
        // Each echo poses as an uncharged beam with a fixed combination. For example,
        // ShinesparkEcho becomes PlasmaWave, so HasAnyBeam(Wave) returns true for it. An undefined
        // echo value throws.
        var combo = echo switch
        {
            SamusBeamEcho.SpazerComboTrail => SamusBeamCombination.Spazer,
            SamusBeamEcho.ShinesparkEcho => SamusBeamCombination.PlasmaWave,
            _ => throw new ArgumentOutOfRangeException(nameof(echo), echo, "Undefined beam echo."),
        };
        return new SamusProjectileType(SamusProjectileFamily.Beam, combo, false, echo);
    }

    /// <summary>
    /// Only the family changes here, so a beam re-tagged as BeamExplosion still reports its beam
    /// set, charge and echo.
    /// </summary>
    internal SamusProjectileType AsFamily(SamusProjectileFamily family) => new(family, BeamCombination, IsChargedBeam, Echo);

    /// <summary>Return whether this projectile belongs to the supplied family.</summary>
    public bool IsFamily(SamusProjectileFamily family) => Family == family;

    /// <summary>Return whether this projectile's exact representable special set contains any supplied selected special.</summary>
    public bool HasAnyBeam(SamusBeamFlags beams) => (BeamCombination.Components & beams) != 0;
}
