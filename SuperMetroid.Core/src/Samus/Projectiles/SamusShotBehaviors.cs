/*
 * Defines the shot kinds that fly once installed, and a catalog of the shared shot instances.
 * SamusShotBehavior turns firing into installing itself into the held slot and leaves the per-shot
 * work to Run. SamusShotBehaviors holds one shared instance per kind as static properties. It
 * registers their generic state types with the state graph and catalogs all twenty by name, so the
 * graph can refer to them. Five entries are refused shots: three declared only as SamusShotFiring
 * and two as SamusShotBehavior.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// A kind of shot that is installed into the slot that holds it and then runs.
internal abstract partial class SamusShotBehavior : SamusShotFiring, IStateGraphNode
{
    /// <summary>
    /// Each concrete kind supplies its own flight here, and the base class gives no default.
    /// </summary>
    internal abstract void Run(SamusShotUpdate update);
    /// <summary>
    /// Sealed, so every SamusShotBehavior fires the same way: the slot's occupant goes through
    /// Ensure.NotNull and is then handed this instance to install.
    /// </summary>
    internal sealed override void Fire(SamusProjectileOccupant held) => Ensure.NotNull(held, nameof(held)).Install(this);
}

/// How each fired shot flies, plus the fired shots that are refused.
internal static partial class SamusShotBehaviors {
    /// <summary>
    /// Registers each generic instantiation used as a property type below (the Missile,
    /// SuperMissile and ShinesparkEcho state forms and the four particle-state forms) before
    /// cataloguing the instances.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry registry) {
        if (!registry.Begin(typeof(SamusShotBehaviors))) return;
        registry.Name(typeof(SamusShotBehaviors), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotBehaviors"));
        SamusStatefulShotBehavior<MissileShotState>.__StateRegister(registry);
        SamusStatefulShotBehavior<SuperMissileShotState>.__StateRegister(registry);
        SpecialAttackParticleBehavior<IceParticleState>.__StateRegister(registry);
        SpecialAttackParticleBehavior<WaveParticleState>.__StateRegister(registry);
        SpecialAttackParticleBehavior<SpazerParticleState>.__StateRegister(registry);
        SpecialAttackParticleBehavior<PlasmaParticleState>.__StateRegister(registry);
        SamusStatefulShotBehavior<ShinesparkEchoShotState>.__StateRegister(registry);
        SpecialAttackParticleBehavior<IceParticleState>.__StateRegister(registry);
        SamusStatefulShotBehavior<MissileShotState>.__StateRegister(registry);
        SpecialAttackParticleBehavior<PlasmaParticleState>.__StateRegister(registry);
        SamusStatefulShotBehavior<ShinesparkEchoShotState>.__StateRegister(registry);
        SpecialAttackParticleBehavior<SpazerParticleState>.__StateRegister(registry);
        SamusStatefulShotBehavior<SuperMissileShotState>.__StateRegister(registry);
        SpecialAttackParticleBehavior<WaveParticleState>.__StateRegister(registry);
        // Maps each of the twenty properties below to a name, in alphabetical order. The lambdas
        // read a property only when invoked, so every entry resolves to the one shared instance.
        registry.Catalog(typeof(SamusShotBehaviors), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotBehaviors"), new StateGraphCatalogMember[] { new StateGraphCatalogMember("Beam", () => Beam), new StateGraphCatalogMember("ChainsawPowerBomb", () => ChainsawPowerBomb), new StateGraphCatalogMember("ChargedChainsaw", () => ChargedChainsaw), new StateGraphCatalogMember("ChargedSpazerPlasma", () => ChargedSpazerPlasma), new StateGraphCatalogMember("HyperBeam", () => HyperBeam), new StateGraphCatalogMember("IceSpecialAttackInward", () => IceSpecialAttackInward), new StateGraphCatalogMember("IceSpecialAttackOutward", () => IceSpecialAttackOutward), new StateGraphCatalogMember("Missile", () => Missile), new StateGraphCatalogMember("MurderBeam", () => MurderBeam), new StateGraphCatalogMember("PlasmaSpecialAttack", () => PlasmaSpecialAttack), new StateGraphCatalogMember("ShinesparkEcho", () => ShinesparkEcho), new StateGraphCatalogMember("Spacetime", () => Spacetime), new StateGraphCatalogMember("SpazerSpecialAttack", () => SpazerSpecialAttack), new StateGraphCatalogMember("SuperMissile", () => SuperMissile), new StateGraphCatalogMember("SuperMissileLink", () => SuperMissileLink), new StateGraphCatalogMember("UnchargedAllBeams", () => UnchargedAllBeams), new StateGraphCatalogMember("UnchargedSpazerPlasma", () => UnchargedSpazerPlasma), new StateGraphCatalogMember("UnchargedWaveBeamTrail", () => UnchargedWaveBeamTrail), new StateGraphCatalogMember("WaveBeamTrail", () => WaveBeamTrail), new StateGraphCatalogMember("WaveSpecialAttack", () => WaveSpecialAttack) });
    }


    /// The plain fired beam.
    internal static SamusShotBehavior Beam { get; } = new BeamFlight();

    /// <summary>
    /// Both wave trails are WaveBeamFlight and differ only in the value passed in: the uncharged
    /// one takes it from ProjectileTimingDefinitions, and the other uses a fixed 4.
    /// </summary>
    internal static WaveBeamFlight UnchargedWaveBeamTrail { get; } = new WaveBeamFlight(ProjectileTimingDefinitions.UnchargedWaveTrailInterval);

    internal static WaveBeamFlight WaveBeamTrail { get; } = new WaveBeamFlight(4);

    internal static SamusShotBehavior HyperBeam { get; } = new HyperBeamFlight();
    internal static SamusStatefulShotBehavior<MissileShotState> Missile { get; } = new MissileFlight();
    internal static SamusStatefulShotBehavior<SuperMissileShotState> SuperMissile { get; } = new SuperMissileFlight();

    /// <summary>
    /// Shares SuperMissileShotState with SuperMissile, so both are typed as the same generic
    /// behavior.
    /// </summary>
    internal static SamusStatefulShotBehavior<SuperMissileShotState> SuperMissileLink { get; } = new SuperMissileLinkHold();

    /// <summary>
    /// The inward and outward ice attacks are separate instances over the same IceParticleState
    /// type.
    /// </summary>
    internal static SpecialAttackParticleBehavior<IceParticleState> IceSpecialAttackInward { get; } = new IceSpecialAttackOrbit();

    internal static SpecialAttackParticleBehavior<IceParticleState> IceSpecialAttackOutward { get; } = new IceSpecialAttackSpread();

    internal static SpecialAttackParticleBehavior<WaveParticleState> WaveSpecialAttack { get; } = new WaveSpecialAttackHoming();
    internal static SpecialAttackParticleBehavior<SpazerParticleState> SpazerSpecialAttack { get; } = new SpazerSpecialAttackFlight();
    internal static SpecialAttackParticleBehavior<PlasmaParticleState> PlasmaSpecialAttack { get; } = new PlasmaSpecialAttackRing();

    internal static SamusStatefulShotBehavior<ShinesparkEchoShotState> ShinesparkEcho { get; } = new ShinesparkEchoFlight();

    /// <summary>
    /// Declared only as SamusShotBehavior, like Beam, HyperBeam and ChainsawPowerBomb, so callers
    /// see no shot-state type for these.
    /// </summary>
    internal static SamusShotBehavior Spacetime { get; } = new SpacetimeShotOverwrite();

    internal static SamusShotBehavior ChainsawPowerBomb { get; } = new ChainsawPowerBombShot();

    /// <summary>
    /// These three are declared only as SamusShotFiring, so through these properties callers can
    /// fire them but cannot Run them.
    /// </summary>
    internal static SamusShotFiring UnchargedSpazerPlasma { get; } = new ShotRefusedWhenFired("whatever an unconnected region holds");
    internal static SamusShotFiring UnchargedAllBeams { get; } = new ShotRefusedWhenFired("whatever the game's live state holds");
    internal static SamusShotFiring ChargedSpazerPlasma { get; } = new ShotRefusedWhenFired("whatever the game's live state holds");
    /// <summary>
    /// These two are declared as SamusShotBehavior, so firing them installs them into the slot
    /// through the sealed Fire above.
    /// </summary>
    internal static SamusShotBehavior ChargedChainsaw { get; } = new ShotRefusedWhenRun("whatever Samus's changing state holds");
    internal static SamusShotBehavior MurderBeam { get; } = new ShotRefusedWhenRun("from the middle of an unrelated part of the game");

    /// <summary>
    /// Static initializers run in textual order, so placing this last means Mark is called only
    /// after every property above holds its instance.
    /// </summary>
    private static readonly bool StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusShotBehaviors));
}
