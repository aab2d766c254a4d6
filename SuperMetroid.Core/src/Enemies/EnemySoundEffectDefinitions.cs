/*
 * Gives each enemy-related sound a named static read-only SoundEffectId. Most values come from
 * EnemySound; the rest come from RoomSound, RoomSoundStop, SamusSoundStop and EnemySoundStop.
 * Several names share one value, so one sound id serves several enemies while each name stays a
 * separate field. __StateRegister gives the static class a state-graph name and lists all 49
 * fields in its catalog, each with a getter, so every field has a matching catalog entry.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Enemies;

internal static partial class EnemySoundEffectDefinitions
{
    /// <summary>
    /// Same value as EvirSpitSound. The two names are separate fields, so changing one leaves the
    /// other on EnemySound.LowThud.
    /// </summary>
    internal static readonly SoundEffectId AlcoonEmergeSound = EnemySound.LowThud;
    internal static readonly SoundEffectId AlcoonFireSound = EnemySound.Whoosh;
    internal static readonly SoundEffectId BoulderBreakSound = EnemySound.BoulderExplosion;
    internal static readonly SoundEffectId BoulderImpactSound = EnemySound.BoulderBounce;
    /// <summary>
    /// EnemySound.SplashOut also backs OumSplashSound and ShutterActivationSound.
    /// </summary>
    internal static readonly SoundEffectId BoyonBounceSound = EnemySound.SplashOut;
    internal static readonly SoundEffectId CacatacSpikeSound = EnemySound.LowThump;
    /// <summary>
    /// The Dachora fields mix groups: activation and launch come from EnemySound, while ceiling
    /// impact, charge and the speed-booster sound come from RoomSound.
    /// </summary>
    internal static readonly SoundEffectId DachoraActivationSound = EnemySound.DachoraCry;
    internal static readonly SoundEffectId DachoraCeilingImpactSound = RoomSound.ShinesparkEnd;
    internal static readonly SoundEffectId DachoraChargeSound = RoomSound.StoredShinespark;
    /// <summary>
    /// Uses EnemySound.Shinespark, while the Dachora charge field above uses
    /// RoomSound.StoredShinespark.
    /// </summary>
    internal static readonly SoundEffectId DachoraLaunchSound = EnemySound.Shinespark;
    internal static readonly SoundEffectId DachoraSpeedBoosterSound = RoomSound.SpeedBooster;
    /// <summary>
    /// Holds the same RoomSoundStop value as ElevatorSoundStop, so both names refer to one stop id
    /// shared by the speed-booster and elevator sounds.
    /// </summary>
    internal static readonly SoundEffectId DachoraSpeedBoosterSoundStop = RoomSoundStop.SpeedBoosterOrElevator;
    internal static readonly SoundEffectId DragonFireballSound = EnemySound.FireSpit;
    internal static readonly SoundEffectId ElevatorSoundStop = RoomSoundStop.SpeedBoosterOrElevator;
    /// <summary>
    /// The only field taken from SamusSoundStop.
    /// </summary>
    internal static readonly SoundEffectId ElevatorDepartureSpinJumpStop = SamusSoundStop.SpinJump;
    /// <summary>
    /// Comes from RoomSound. Its two elevator companions are stop ids from RoomSoundStop and
    /// SamusSoundStop.
    /// </summary>
    internal static readonly SoundEffectId ElevatorDepartureSound = RoomSound.Elevator;
    internal static readonly SoundEffectId EtecoonJumpSound = EnemySound.EtecoonCry;
    internal static readonly SoundEffectId EtecoonWakeSound = EnemySound.EtecoonTheme;
    internal static readonly SoundEffectId EtecoonWallSound = EnemySound.EtecoonWallJump;
    internal static readonly SoundEffectId EvirSpitSound = EnemySound.LowThud;
    internal static readonly SoundEffectId EyeActivationSound = EnemySound.MorphBallEyeRay;
    /// <summary>
    /// The only field from EnemySoundStop; it takes the Any member rather than a single sound.
    /// </summary>
    internal static readonly SoundEffectId EyeRaySoundStop = EnemySoundStop.Any;
    /// <summary>
    /// The Kago and Kzan fields end in SoundEffect rather than Sound, and the catalog names follow
    /// the field names exactly as written.
    /// </summary>
    internal static readonly SoundEffectId KagoBugSoundEffect = EnemySound.KagoBug;
    /// <summary>
    /// EnemySound.HeavyClank is shared with MamaTurtleWallSound.
    /// </summary>
    internal static readonly SoundEffectId KzanLandingSoundEffect = EnemySound.HeavyClank;
    internal static readonly SoundEffectId HoltzReturnSound = EnemySound.HoltzCry;
    internal static readonly SoundEffectId MamaTurtleSpinSound = EnemySound.MamaTurtleSpinning;
    internal static readonly SoundEffectId MamaTurtleWallSound = EnemySound.HeavyClank;
    internal static readonly SoundEffectId OumShotSound = EnemySound.DudShot;
    internal static readonly SoundEffectId OumSplashSound = EnemySound.SplashOut;
    /// <summary>
    /// The two Metroid fields use different EnemySound members: MetroidDrain for the animation and
    /// ShotMetroid for the recoil.
    /// </summary>
    internal static readonly SoundEffectId MetroidAnimationSoundEffect = EnemySound.MetroidDrain;
    internal static readonly SoundEffectId MetroidRecoilSoundEffect = EnemySound.ShotMetroid;
    internal static readonly SoundEffectId SqueeptJumpSound = EnemySound.SplashIn;
    /// <summary>
    /// Same EnemySound.RioCry value as RioDiveSound.
    /// </summary>
    internal static readonly SoundEffectId GerutaDiveSound = EnemySound.RioCry;
    /// <summary>
    /// EnemySound.Laser backs three fields: this one, WallPirateLaserSound and WorkRobotLaserSound.
    /// </summary>
    internal static readonly SoundEffectId PirateMotherBrainLaserSound = EnemySound.Laser;
    internal static readonly SoundEffectId RioDiveSound = EnemySound.RioCry;
    internal static readonly SoundEffectId ShutterActivationSound = EnemySound.SplashOut;
    /// <summary>
    /// EnemySound.Yell is shared with WalkingPirateReflectSound.
    /// </summary>
    internal static readonly SoundEffectId WallPirateJumpSound = EnemySound.Yell;
    internal static readonly SoundEffectId WallPirateLaserSound = EnemySound.Laser;
    internal static readonly SoundEffectId WorkRobotFootstepSound = EnemySound.WorkRobot;
    internal static readonly SoundEffectId WorkRobotLaserSound = EnemySound.Laser;
    internal static readonly SoundEffectId YappingMawAttackSound = EnemySound.YappingMaw;
    internal static readonly SoundEffectId ChozoGrabsSamusSound = EnemySound.Rattle;
    internal static readonly SoundEffectId ChozoFootstepsSound = EnemySound.ChozoFootsteps;
    /// <summary>
    /// The remaining fields carry no enemy name.
    /// </summary>
    internal static readonly SoundEffectId DeathSmallExplosionSound = EnemySound.SmallExplosion;
    internal static readonly SoundEffectId DeathContactKilledSound = EnemySound.ContactKill;
    /// <summary>
    /// Uses EnemySound.Screech, unlike GerutaDiveSound and RioDiveSound, which both use RioCry.
    /// </summary>
    internal static readonly SoundEffectId DiveSound = EnemySound.Screech;
    internal static readonly SoundEffectId BurrowSound = EnemySound.Burrow;
    internal static readonly SoundEffectId YardBounceSound = EnemySound.YardBounce;
    internal static readonly SoundEffectId WalkingPirateReflectSound = EnemySound.Yell;

    /// <summary>
    /// Registers the static class with a registry; when Begin returns false, nothing else runs.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemySoundEffectDefinitions))) return;
        // A static class has no instances, so only its name is registered here, not a node with
        // write, read and visit callbacks.
        __registry.Name(typeof(EnemySoundEffectDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.EnemySoundEffectDefinitions"));
        // One entry per field, in alphabetical order rather than declaration order. Each name
        // matches its field, and each getter returns that field's value. A field added above needs
        // its own entry in this list.
        __registry.Catalog(typeof(EnemySoundEffectDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.EnemySoundEffectDefinitions"), [new StateGraphCatalogMember("AlcoonEmergeSound", static () => AlcoonEmergeSound), new StateGraphCatalogMember("AlcoonFireSound", static () => AlcoonFireSound), new StateGraphCatalogMember("BoulderBreakSound", static () => BoulderBreakSound), new StateGraphCatalogMember("BoulderImpactSound", static () => BoulderImpactSound), new StateGraphCatalogMember("BoyonBounceSound", static () => BoyonBounceSound), new StateGraphCatalogMember("BurrowSound", static () => BurrowSound), new StateGraphCatalogMember("CacatacSpikeSound", static () => CacatacSpikeSound), new StateGraphCatalogMember("ChozoFootstepsSound", static () => ChozoFootstepsSound), new StateGraphCatalogMember("ChozoGrabsSamusSound", static () => ChozoGrabsSamusSound), new StateGraphCatalogMember("DachoraActivationSound", static () => DachoraActivationSound), new StateGraphCatalogMember("DachoraCeilingImpactSound", static () => DachoraCeilingImpactSound), new StateGraphCatalogMember("DachoraChargeSound", static () => DachoraChargeSound), new StateGraphCatalogMember("DachoraLaunchSound", static () => DachoraLaunchSound), new StateGraphCatalogMember("DachoraSpeedBoosterSound", static () => DachoraSpeedBoosterSound), new StateGraphCatalogMember("DachoraSpeedBoosterSoundStop", static () => DachoraSpeedBoosterSoundStop), new StateGraphCatalogMember("DeathContactKilledSound", static () => DeathContactKilledSound), new StateGraphCatalogMember("DeathSmallExplosionSound", static () => DeathSmallExplosionSound), new StateGraphCatalogMember("DiveSound", static () => DiveSound), new StateGraphCatalogMember("DragonFireballSound", static () => DragonFireballSound), new StateGraphCatalogMember("ElevatorDepartureSound", static () => ElevatorDepartureSound), new StateGraphCatalogMember("ElevatorDepartureSpinJumpStop", static () => ElevatorDepartureSpinJumpStop), new StateGraphCatalogMember("ElevatorSoundStop", static () => ElevatorSoundStop), new StateGraphCatalogMember("EtecoonJumpSound", static () => EtecoonJumpSound), new StateGraphCatalogMember("EtecoonWakeSound", static () => EtecoonWakeSound), new StateGraphCatalogMember("EtecoonWallSound", static () => EtecoonWallSound), new StateGraphCatalogMember("EvirSpitSound", static () => EvirSpitSound), new StateGraphCatalogMember("EyeActivationSound", static () => EyeActivationSound), new StateGraphCatalogMember("EyeRaySoundStop", static () => EyeRaySoundStop), new StateGraphCatalogMember("GerutaDiveSound", static () => GerutaDiveSound), new StateGraphCatalogMember("HoltzReturnSound", static () => HoltzReturnSound), new StateGraphCatalogMember("KagoBugSoundEffect", static () => KagoBugSoundEffect), new StateGraphCatalogMember("KzanLandingSoundEffect", static () => KzanLandingSoundEffect), new StateGraphCatalogMember("MamaTurtleSpinSound", static () => MamaTurtleSpinSound), new StateGraphCatalogMember("MamaTurtleWallSound", static () => MamaTurtleWallSound), new StateGraphCatalogMember("MetroidAnimationSoundEffect", static () => MetroidAnimationSoundEffect), new StateGraphCatalogMember("MetroidRecoilSoundEffect", static () => MetroidRecoilSoundEffect), new StateGraphCatalogMember("OumShotSound", static () => OumShotSound), new StateGraphCatalogMember("OumSplashSound", static () => OumSplashSound), new StateGraphCatalogMember("PirateMotherBrainLaserSound", static () => PirateMotherBrainLaserSound), new StateGraphCatalogMember("RioDiveSound", static () => RioDiveSound), new StateGraphCatalogMember("ShutterActivationSound", static () => ShutterActivationSound), new StateGraphCatalogMember("SqueeptJumpSound", static () => SqueeptJumpSound), new StateGraphCatalogMember("WalkingPirateReflectSound", static () => WalkingPirateReflectSound), new StateGraphCatalogMember("WallPirateJumpSound", static () => WallPirateJumpSound), new StateGraphCatalogMember("WallPirateLaserSound", static () => WallPirateLaserSound), new StateGraphCatalogMember("WorkRobotFootstepSound", static () => WorkRobotFootstepSound), new StateGraphCatalogMember("WorkRobotLaserSound", static () => WorkRobotLaserSound), new StateGraphCatalogMember("YappingMawAttackSound", static () => YappingMawAttackSound), new StateGraphCatalogMember("YardBounceSound", static () => YardBounceSound)]);
    }
    /// <summary>
    /// Initialized with the type's other static fields, so initializing the class calls Mark for
    /// it.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EnemySoundEffectDefinitions));
}
