/*
 * Maps every listed EnemySound value to a string key and exposes the mapping to a state-graph
 * registry. The key table is built in a static initializer, after which __StateRegister describes
 * the class to a registry: its name, the EnemySound enum, the InstalledKeys<EnemySound> type it
 * depends on, and a catalog entry that reads Installed. A static marker field records with
 * StateGraphCatalogInitializations that this type's static initialization has run.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Audio;

internal static partial class EnemySoundKeys
{
    /// <summary>
    /// Each key is produced by nameof, so it is the enum member's identifier text, for example
    /// EnemySound.Roar gets the key "Roar"; reordering or renumbering the enum leaves keys
    /// unchanged, but renaming a member changes its key. Only the members listed here appear in the
    /// dictionary, so a new EnemySound value needs its own line to get a key. The table is built
    /// once, during static initialization of the class.
    /// </summary>
    internal static InstalledKeys<EnemySound> Installed { get; } = new(new Dictionary<EnemySound, string>
    {
        [EnemySound.SmallEnergyPickup] = nameof(EnemySound.SmallEnergyPickup),
        [EnemySound.BigEnergyPickup] = nameof(EnemySound.BigEnergyPickup),
        [EnemySound.AmmoPickup] = nameof(EnemySound.AmmoPickup),
        [EnemySound.ContactBlockBreak] = nameof(EnemySound.ContactBlockBreak),
        [EnemySound.WeaponExplosion] = nameof(EnemySound.WeaponExplosion),
        [EnemySound.EnemyKilled] = nameof(EnemySound.EnemyKilled),
        [EnemySound.BlockCrumble] = nameof(EnemySound.BlockCrumble),
        [EnemySound.ContactKill] = nameof(EnemySound.ContactKill),
        [EnemySound.BeamImpact] = nameof(EnemySound.BeamImpact),
        [EnemySound.SplashIn] = nameof(EnemySound.SplashIn),
        [EnemySound.SplashOut] = nameof(EnemySound.SplashOut),
        [EnemySound.LowBubbles] = nameof(EnemySound.LowBubbles),
        [EnemySound.LiquidDamage] = nameof(EnemySound.LiquidDamage),
        [EnemySound.HighBubbles] = nameof(EnemySound.HighBubbles),
        [EnemySound.LavaBubblingBurst] = nameof(EnemySound.LavaBubblingBurst),
        [EnemySound.LavaBubblingFalling] = nameof(EnemySound.LavaBubblingFalling),
        [EnemySound.LavaBubblingRising] = nameof(EnemySound.LavaBubblingRising),
        [EnemySound.FakeKraidCry] = nameof(EnemySound.FakeKraidCry),
        [EnemySound.MorphBallEyeRay] = nameof(EnemySound.MorphBallEyeRay),
        [EnemySound.Beacon] = nameof(EnemySound.Beacon),
        [EnemySound.TourianStatueParticle] = nameof(EnemySound.TourianStatueParticle),
        [EnemySound.GlassTubeShatter] = nameof(EnemySound.GlassTubeShatter),
        [EnemySound.HeavyClank] = nameof(EnemySound.HeavyClank),
        [EnemySound.Rattle] = nameof(EnemySound.Rattle),
        [EnemySound.DachoraCry] = nameof(EnemySound.DachoraCry),
        [EnemySound.HighSpit] = nameof(EnemySound.HighSpit),
        [EnemySound.ShotFly] = nameof(EnemySound.ShotFly),
        [EnemySound.Screech] = nameof(EnemySound.Screech),
        [EnemySound.RisingSqueaks] = nameof(EnemySound.RisingSqueaks),
        [EnemySound.LowSqueaks] = nameof(EnemySound.LowSqueaks),
        [EnemySound.SmallExplosion] = nameof(EnemySound.SmallExplosion),
        [EnemySound.BigExplosion] = nameof(EnemySound.BigExplosion),
        [EnemySound.BombTorizoSwipe] = nameof(EnemySound.BombTorizoSwipe),
        [EnemySound.ShotTorizo] = nameof(EnemySound.ShotTorizo),
        [EnemySound.HeavyRumble] = nameof(EnemySound.HeavyRumble),
        [EnemySound.RollingRumble] = nameof(EnemySound.RollingRumble),
        [EnemySound.ShotSporeSpawn] = nameof(EnemySound.ShotSporeSpawn),
        [EnemySound.Roar] = nameof(EnemySound.Roar),
        [EnemySound.KraidDyingCry] = nameof(EnemySound.KraidDyingCry),
        [EnemySound.YappingMaw] = nameof(EnemySound.YappingMaw),
        [EnemySound.SteppedSqueal] = nameof(EnemySound.SteppedSqueal),
        [EnemySound.PlantChewing] = nameof(EnemySound.PlantChewing),
        [EnemySound.EtecoonWallJump] = nameof(EnemySound.EtecoonWallJump),
        [EnemySound.EtecoonCry] = nameof(EnemySound.EtecoonCry),
        [EnemySound.LowThump] = nameof(EnemySound.LowThump),
        [EnemySound.EtecoonTheme] = nameof(EnemySound.EtecoonTheme),
        [EnemySound.Squeaks] = nameof(EnemySound.Squeaks),
        [EnemySound.StationEngaged] = nameof(EnemySound.StationEngaged),
        [EnemySound.StationDisengaged] = nameof(EnemySound.StationDisengaged),
        [EnemySound.MamaTurtleSpinning] = nameof(EnemySound.MamaTurtleSpinning),
        [EnemySound.Shinespark] = nameof(EnemySound.Shinespark),
        [EnemySound.LowBuzz] = nameof(EnemySound.LowBuzz),
        [EnemySound.Whoosh] = nameof(EnemySound.Whoosh),
        [EnemySound.BoulderBounce] = nameof(EnemySound.BoulderBounce),
        [EnemySound.BoulderExplosion] = nameof(EnemySound.BoulderExplosion),
        [EnemySound.Lavaquake] = nameof(EnemySound.Lavaquake),
        [EnemySound.ShotWaver] = nameof(EnemySound.ShotWaver),
        [EnemySound.TorizoSonicBoom] = nameof(EnemySound.TorizoSonicBoom),
        [EnemySound.Hiss] = nameof(EnemySound.Hiss),
        [EnemySound.ShotEvir] = nameof(EnemySound.ShotEvir),
        [EnemySound.ChozoFootsteps] = nameof(EnemySound.ChozoFootsteps),
        [EnemySound.AcidSpit] = nameof(EnemySound.AcidSpit),
        [EnemySound.GunshipHover] = nameof(EnemySound.GunshipHover),
        [EnemySound.CeresRidleyGetaway] = nameof(EnemySound.CeresRidleyGetaway),
        [EnemySound.MetroidDrain] = nameof(EnemySound.MetroidDrain),
        [EnemySound.ShotCoven] = nameof(EnemySound.ShotCoven),
        [EnemySound.BabyMetroidRemorse] = nameof(EnemySound.BabyMetroidRemorse),
        [EnemySound.ShotBeetom] = nameof(EnemySound.ShotBeetom),
        [EnemySound.SuitAcquired] = nameof(EnemySound.SuitAcquired),
        [EnemySound.DudShot] = nameof(EnemySound.DudShot),
        [EnemySound.RisingSqueal] = nameof(EnemySound.RisingSqueal),
        [EnemySound.RidleyRoar] = nameof(EnemySound.RidleyRoar),
        [EnemySound.ShotMetroid] = nameof(EnemySound.ShotMetroid),
        [EnemySound.Burrow] = nameof(EnemySound.Burrow),
        [EnemySound.SidehopperJump] = nameof(EnemySound.SidehopperJump),
        [EnemySound.LowThud] = nameof(EnemySound.LowThud),
        [EnemySound.LowWarble] = nameof(EnemySound.LowWarble),
        [EnemySound.FireSpit] = nameof(EnemySound.FireSpit),
        [EnemySound.MotherBrainHandBeam] = nameof(EnemySound.MotherBrainHandBeam),
        [EnemySound.HoltzCry] = nameof(EnemySound.HoltzCry),
        [EnemySound.RioCry] = nameof(EnemySound.RioCry),
        [EnemySound.Yell] = nameof(EnemySound.Yell),
        [EnemySound.Laser] = nameof(EnemySound.Laser),
        [EnemySound.WorkRobot] = nameof(EnemySound.WorkRobot),
        [EnemySound.ShotShaktool] = nameof(EnemySound.ShotShaktool),
        [EnemySound.KagoBug] = nameof(EnemySound.KagoBug),
        [EnemySound.CeresTileFall] = nameof(EnemySound.CeresTileFall),
        [EnemySound.ShotMotherBrain] = nameof(EnemySound.ShotMotherBrain),
        [EnemySound.MotherBrainLowCry] = nameof(EnemySound.MotherBrainLowCry),
        [EnemySound.YardBounce] = nameof(EnemySound.YardBounce),
        [EnemySound.BabyMetroidCry] = nameof(EnemySound.BabyMetroidCry),
        [EnemySound.Shriek] = nameof(EnemySound.Shriek),
        [EnemySound.CrocomireCry] = nameof(EnemySound.CrocomireCry),
        [EnemySound.CrocomireSkeletonCollapse] = nameof(EnemySound.CrocomireSkeletonCollapse),
        [EnemySound.CrocomireMeltingCry] = nameof(EnemySound.CrocomireMeltingCry),
        [EnemySound.BabyMetroidDrain] = nameof(EnemySound.BabyMetroidDrain),
        [EnemySound.PhantoonAppearsMiddle] = nameof(EnemySound.PhantoonAppearsMiddle),
        [EnemySound.PhantoonAppearsLow] = nameof(EnemySound.PhantoonAppearsLow),
        [EnemySound.PhantoonAppearsHigh] = nameof(EnemySound.PhantoonAppearsHigh),
        [EnemySound.BotwoonSpit] = nameof(EnemySound.BotwoonSpit),
        [EnemySound.BabyMetroidGuilt] = nameof(EnemySound.BabyMetroidGuilt),
        [EnemySound.LongWail] = nameof(EnemySound.LongWail),
        [EnemySound.MotherBrainRainbowCharge] = nameof(EnemySound.MotherBrainRainbowCharge),
    });

    /// <summary>
    /// Called with a registry that walks state-graph types; the sequence is Begin, Name, enum and
    /// dependency registration, then Catalog, and Begin's result decides whether any of the rest
    /// runs.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result from Begin returns before any other call, so in that case this type
        // contributes no name, enum or catalog entry to that registry.
        if (!__registry.Begin(typeof(EnemySoundKeys))) return;
        // The name is a string literal, not derived from the type, so renaming the class or moving
        // its namespace leaves this text unchanged; it and the enum name below must be edited by
        // hand to stay in step.
        __registry.Name(typeof(EnemySoundKeys), new StateGraphName("SuperMetroid.Core.Audio.EnemySoundKeys"));
        __registry.Enum<EnemySound>(new StateGraphName("SuperMetroid.Core.Audio.EnemySound"), false);
        // Hands the registry to InstalledKeys<EnemySound>, the type Installed returns; this
        // happens before Catalog adds the member that yields such a value.
        InstalledKeys<EnemySound>.__StateRegister(__registry);
        __registry.Enum<EnemySound>(new StateGraphName("SuperMetroid.Core.Audio.EnemySound"), false);
        InstalledKeys<EnemySound>.__StateRegister(__registry);
        // Adds one catalog member named "Installed"; the lambda defers the property read until the
        // registry invokes it, and since Installed is getter-only each invocation returns the same
        // InstalledKeys instance built at initialization.
        __registry.Catalog(typeof(EnemySoundKeys), new StateGraphName("SuperMetroid.Core.Audio.EnemySoundKeys"), new StateGraphCatalogMember("Installed", () => Installed));
    }

    /// <summary>
    /// Static initializers run in textual order, so Mark receives this type only after the
    /// Installed table above has been built, and both happen when the class's static initialization
    /// runs.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EnemySoundKeys));
}
