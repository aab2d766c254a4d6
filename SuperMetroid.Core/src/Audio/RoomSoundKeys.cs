/*
 * Maps each RoomSound value to the literal string it is installed under, and registers that
 * mapping with the state graph. The Installed property wraps a dictionary from enum value to
 * literal in an InstalledKeys<RoomSound>. __StateRegister names the class, declares RoomSound as
 * an enum kind, registers InstalledKeys<RoomSound>, and then lists Installed as the only catalog
 * member. The __StateCatalogInitialized field calls StateGraphCatalogInitializations.Mark during
 * static initialization of the class, which records the type there. Each literal here spells its
 * enum member name exactly; for example, RoomSound.KraidLint maps to "KraidLint".
 */
#nullable enable

using System.Collections.Generic;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// The installed spellings of the room sound keys.
/// </summary>
internal static partial class RoomSoundKeys
{
    /// <summary>Registers this type, its key kind and its catalog members.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type, the method returns before naming, registering or
        // cataloging anything, so none of the steps below run.
        if (!__registry.Begin(typeof(RoomSoundKeys)))
            return;

        // The registered name is the type's full namespace-qualified name, written as a fixed
        // string rather than taken from the Type.
        __registry.Name(typeof(RoomSoundKeys), new StateGraphName("SuperMetroid.Core.Audio.RoomSoundKeys"));
        // The key enum is declared under its full name with false as the second argument, in the
        // same way RoomMusicTrack registers MusicTrack.
        __registry.Enum<RoomSound>(new StateGraphName("SuperMetroid.Core.Audio.RoomSound"), false);
        // The wrapper type that Installed returns is registered before the catalog entry that
        // exposes it.
        InstalledKeys<RoomSound>.__StateRegister(__registry);
        __registry.Enum<RoomSound>(new StateGraphName("SuperMetroid.Core.Audio.RoomSound"), false);
        InstalledKeys<RoomSound>.__StateRegister(__registry);
        // Catalog receives a lambda, not the value, so Installed is read only when the registry
        // invokes that member.
        __registry.Catalog(typeof(RoomSoundKeys), new StateGraphName("SuperMetroid.Core.Audio.RoomSoundKeys"), new StateGraphCatalogMember("Installed", () => Installed));
    }

    /// <summary>Each key's installed literal.</summary>
    internal static InstalledKeys<RoomSound> Installed { get; } = new(
        new Dictionary<RoomSound, string>
        {
            [RoomSound.LowHealthBeep] = "LowHealthBeep",
            [RoomSound.SpeedBooster] = "SpeedBooster",
            [RoomSound.HardLanding] = "HardLanding",
            [RoomSound.Landing] = "Landing",
            [RoomSound.Footsteps] = "Footsteps",
            [RoomSound.DoorOpened] = "DoorOpened",
            [RoomSound.DoorClosed] = "DoorClosed",
            [RoomSound.MissileDoorHit] = "MissileDoorHit",
            [RoomSound.EnemyFrozen] = "EnemyFrozen",
            [RoomSound.Elevator] = "Elevator",
            [RoomSound.StoredShinespark] = "StoredShinespark",
            [RoomSound.Typewriter] = "Typewriter",
            [RoomSound.GateMoving] = "GateMoving",
            [RoomSound.Shinespark] = "Shinespark",
            [RoomSound.ShinesparkEnd] = "ShinesparkEnd",
            [RoomSound.ShinesparkEndShort] = "ShinesparkEndShort",
            [RoomSound.GunshipPadOpening] = "GunshipPadOpening",
            [RoomSound.GunshipPadClosing] = "GunshipPadClosing",
            [RoomSound.MotherBrainFootstep] = "MotherBrainFootstep",
            [RoomSound.MotherBrainBlueRings] = "MotherBrainBlueRings",
            [RoomSound.BabyMetroidDeath] = "BabyMetroidDeath",
            [RoomSound.DraygonDyingCry] = "DraygonDyingCry",
            [RoomSound.CrocomireSpit] = "CrocomireSpit",
            [RoomSound.PhantoonFlame] = "PhantoonFlame",
            [RoomSound.KraidLint] = "KraidLint",
            [RoomSound.RidleyTailWhip] = "RidleyTailWhip",
            [RoomSound.CrocomireAcidDamage] = "CrocomireAcidDamage",
            [RoomSound.BabyMetroidHighCry] = "BabyMetroidHighCry",
            [RoomSound.CeresBabyMetroidCry] = "CeresBabyMetroidCry",
            [RoomSound.BabyMetroidHitchedCry] = "BabyMetroidHitchedCry",
            [RoomSound.BabyMetroidLowCry] = "BabyMetroidLowCry",
            [RoomSound.PhantoonMaterialise] = "PhantoonMaterialise",
            [RoomSound.PhantoonSuperMissiled] = "PhantoonSuperMissiled",
            [RoomSound.PauseBeep] = "PauseBeep",
            [RoomSound.ResumedSpeedBooster] = "ResumedSpeedBooster",
            [RoomSound.CeresDoorOpening] = "CeresDoorOpening",
            [RoomSound.IncrementalEnergy] = "IncrementalEnergy",
            [RoomSound.MotherBrainGlassShatter] = "MotherBrainGlassShatter",
        });

    /// <summary>Marks <see cref="RoomSoundKeys"/> in the catalog initializations.</summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RoomSoundKeys));
};
