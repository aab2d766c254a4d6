using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Every projectile graph an equipped beam combination can produce.</summary>
internal static partial class EquippedBeamProjectilePrograms
{
    /// <summary>
    /// Equipping the hyper beam also reaches the charged shot programs of Spazer with Wave, which
    /// Of adds below. The hyper beam equips Wave and Plasma (with Charge, which no combination
    /// holds).
    /// </summary>
    private const SamusBeamCombination HyperBeamEquipped = SamusBeamCombination.PlasmaWave;
    private const SamusBeamCombination HyperBeamFired = SamusBeamCombination.Spazer | SamusBeamCombination.Wave;

    /// <summary>
    /// Ensure requires every echo member to be listed exactly once, so a new echo must be added
    /// here.
    /// </summary>
    private static readonly IReadOnlyList<SamusBeamEcho> EchoOrder = Ensure.EveryMemberOnce<SamusBeamEcho>([
        SamusBeamEcho.SpazerComboTrail,
        SamusBeamEcho.ShinesparkEcho,
    ]);

    private static readonly SamusProjectileKind[] MissileKinds =
    {
        SamusProjectileSelection.Missile(false),
        SamusProjectileSelection.Missile(true),
    };

    private static readonly SamusBombKind[] BombKinds =
    {
        SamusBombKind.PowerBomb,
        SamusBombKind.Bomb,
    };

    /// <summary>The four explosions.</summary>
    private static readonly SamusProjectileSegment[] Explosions =
    {
        SamusProjectileSegment.BeamExplosion,
        SamusProjectileSegment.MissileExplosion,
        SamusProjectileSegment.BombExplosion,
        SamusProjectileSegment.SuperMissileExplosion,
    };

    internal static IReadOnlySet<SamusProjectileSegment> Of(SamusBeamCombination beams)
    {
        var starts = new List<SamusProjectileSegment>();
        // Uncharged and charged shots each reach their own programs.
        foreach (var charged in new[] { false, true })
            starts.AddRange(BeamShotPrograms(beams, charged));

        if (beams == HyperBeamEquipped)
            starts.AddRange(BeamShotPrograms(HyperBeamFired, charged: true));

        // Only equippable combinations get a special attack, and a combination may have none.
        if (beams.CanBeEquipped)
            if (SamusProjectileSelection.SpecialAttack(beams) is { } kind)
                AddSole(starts, kind);

        foreach (var kind in MissileKinds)
            AddEveryDirection(starts, kind);

        foreach (var kind in BombKinds)
            AddSole(starts, SamusProjectileSelection.Bomb(kind));

        foreach (var echo in EchoOrder)
        {
            // An echo reaches its own directional animations and also the beam shot it echoes,
            // charged or not.
            AddEveryDirection(starts, SamusProjectileSelection.Echo(echo));
            var beam = SamusProjectileType.EchoOf(echo);
            starts.AddRange(BeamShotPrograms(beam.BeamCombination, beam.IsChargedBeam));
        }

        AddSole(starts, SamusProjectileKind.SuperMissileLink);

        starts.AddRange(Explosions);
        // The fast counterparts of the power bomb fuse places are starts too.
        starts.AddRange(SamusPowerBombFuseData.FastCounterparts.Values.Select(place => place.Segment));

        // Starts may repeat. The closure follows each one through its continuations, and the set
        // keeps each segment once.
        return Continued(starts);
    }

    /// <summary>Every frame a beam combination's programs animate, deduplicated in first-reach order.</summary>
    internal static IEnumerable<SamusProjectileFrameId> Records(SamusBeamCombination beams) =>
        Of(beams).SelectMany(program => SamusProjectileAnimations.Segments.Beats(program))
            .Select(beat => beat.ShownFrame)
            .OfType<SamusProjectileFrameId>()
            .Distinct();

    /// <summary>
    /// Murder beam shots take their animations from the direction table, keeping only entries that
    /// are segments.
    /// </summary>
    internal static IReadOnlySet<SamusProjectileSegment> BeamShotPrograms(SamusBeamCombination beams, bool charged) =>
        SamusProjectileSelection.IsMurderBeam(beams, charged)
            ? SamusProjectileSelectionDefinitions.MurderBeamDirectionAnimations.Values.OfType<SamusProjectileSegment>().ToHashSet()
            : SamusProjectileKinds.Animations(SamusProjectileSelection.BeamShot(beams, charged)).ToHashSet();

    /// <summary>The kind's animations, one per direction.</summary>
    private static void AddEveryDirection(List<SamusProjectileSegment> starts, SamusProjectileKind kind) =>
        starts.AddRange(SamusProjectileKinds.Animations(kind));

    /// <summary>The kind's one direction-less animation.</summary>
    private static void AddSole(List<SamusProjectileSegment> starts, SamusProjectileKind kind) =>
        starts.Add(SamusProjectileKinds.SoleAnimation(kind));

    /// <summary>
    /// The action-continuation closure of <paramref name="starts"/>: every segment the programs starting there pass through.
    /// </summary>
    private static HashSet<SamusProjectileSegment> Continued(IEnumerable<SamusProjectileSegment> starts) =>
        new(starts.SelectMany(start => SamusProjectileAnimations.StartingWith(start).Phases).Select(phase => phase.Segment));
}
