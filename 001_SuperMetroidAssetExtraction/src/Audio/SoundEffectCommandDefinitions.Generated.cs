#nullable enable

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// Six read-only tables, one play table and one stop table for each of three sound libraries, each
/// mapping an enum member to its one-byte audio command. Library1 is keyed by SamusSound, Library2
/// by EnemySound and Library3 by RoomSound, each with a matching *Stop enum. The tables are built
/// once when the type initializes and cannot change afterwards. ToFrozenDictionary does not throw
/// on a repeated key; the later pair replaces the earlier one, so a member listed twice silently
/// takes the last byte. A key with no entry throws KeyNotFoundException from the indexer, while
/// TryGetValue returns false.
/// </summary>
internal static partial class SoundEffectCommandDefinitions
{
    /// <summary>
    /// Registration names types only and never reads the six tables below.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Every call below depends on Begin accepting this type. On false none of them run, so
        // neither the name nor any enum or dictionary type is recorded.
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Audio.SoundEffectCommandDefinitions)))
        {
            return;
        }
        // The name strings are literals and do not follow a rename or namespace move the way
        // typeof does. Keep each string in step with its type by hand. Every name here passes an
        // empty type array.
        __registry.Name(typeof(global::SuperMetroid.AssetExtraction.Audio.SoundEffectCommandDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Audio.SoundEffectCommandDefinitions", global::System.Array.Empty<global::System.Type>()));
        // Each key enum is registered just before the dictionary type keyed by it, in the same
        // order as the fields Library1 through Library3Stops. Each of the six Enum calls passes
        // false.
        __registry.Enum<global::SuperMetroid.Core.Audio.SamusSound>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.SamusSound", global::System.Array.Empty<global::System.Type>()), false);
        // Only the dictionary type is registered here, not the table contents. A table added with
        // a new key type gets no registration unless a matching Enum and FrozenDictionary pair is
        // added in this method.
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.SamusSound, byte>();
        __registry.Enum<global::SuperMetroid.Core.Audio.SamusSoundStop>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.SamusSoundStop", global::System.Array.Empty<global::System.Type>()), false);
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>();
        __registry.Enum<global::SuperMetroid.Core.Audio.EnemySound>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.EnemySound", global::System.Array.Empty<global::System.Type>()), false);
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.EnemySound, byte>();
        __registry.Enum<global::SuperMetroid.Core.Audio.EnemySoundStop>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.EnemySoundStop", global::System.Array.Empty<global::System.Type>()), false);
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.EnemySoundStop, byte>();
        __registry.Enum<global::SuperMetroid.Core.Audio.RoomSound>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.RoomSound", global::System.Array.Empty<global::System.Type>()), false);
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.RoomSound, byte>();
        __registry.Enum<global::SuperMetroid.Core.Audio.RoomSoundStop>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.RoomSoundStop", global::System.Array.Empty<global::System.Type>()), false);
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.RoomSoundStop, byte>();
    }

    /// <summary>
    /// Command bytes do not follow the numbers inside member names: Unknown43 sends 42, while
    /// Unknown55 sends 55 and Unknown64 sends 64. Take each byte from this table, not from the
    /// name. Entries run in ascending byte order from 1 to 65, and no byte is used twice. None of
    /// these bytes appears in Library1Stops, whose 2, 10, 41, 50 and 52 fill five of the gaps here.
    /// A byte added to either table keeps the two tables apart only if the other table lacks it.
    /// Listing order has no effect on lookup.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.SamusSound, byte> Library1 = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.LandingSquishyFoot, 1),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.IdleNoiseBase, 3),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.IdleNoiseExtra, 4),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.RunningStep, 5),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.JumpingLowPitch, 6),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.MorphingBallIntoStandingPose, 7),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.LandingHeavy, 8),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ShootingPowerBeam, 9),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ShootingSuperMissile, 11),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ChargingBeamSet, 12),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.FiringChargedShot, 13),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ShootingMissile, 15),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ChargingBeam, 16),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ExitingGunship, 19),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.EnteringWorldFadeIn, 23),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.PickingUpItem, 24),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.HorizontalShinesparkLoop, 25),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.HorizontalShinesparkDischargeBursts, 27),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ShinesparkChargingLoop, 31),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.VerticalShinesparkLoopUp, 35),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ShinesparkDischargeBurstDown, 36),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ShinesparkDischargeBurstUp, 37),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ShinesparkPowerUpDisabled, 38),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.SpecialPickup, 39),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ThingOpening, 40),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.Unknown43, 42),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.CharacterSelectSelected, 46),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ScrewAttacking, 47),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.SpinJumping, 48),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.CharacterSelectBlink, 49),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.GrappleShot, 51),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.CharacterSelectHighlight, 53),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.FiringDiffusionMissile, 54),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.Unknown55, 55),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.GrapplingRelease, 56),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ShotDetonating, 57),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.OutOfGravity, 59),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.JumpingLowerHare, 60),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.CharacterSelectMovingCursorLeft, 61),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.CharacterSelectMovingCursorRight, 62),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.Unknown64, 64),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.GrapplingRetract, 65),
    ]);

    /// <summary>
    /// Stop keys share names with play keys in Library1 but not their bytes. HorizontalShinespark
    /// stops with 2 while HorizontalShinesparkLoop plays with 25. ShinesparkCharging stops with 10
    /// against ShinesparkChargingLoop's 31. No byte in this table is used by Library1.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.SamusSoundStop, byte> Library1Stops = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.HorizontalShinespark, 2),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.ShinesparkCharging, 10),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.SpecialPickupFaster, 41),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.Grappling, 50),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.GrapplingExtended, 52),
    ]);

    /// <summary>
    /// Member suffixes drift from the bytes here too. ExplosionFast21 sends 22, Unknown_40 sends
    /// 41, Unknown_57 sends 58 and Nothing60 sends 62. Unknown97 (120) and Unknown_97 (122) are
    /// separate members with separate bytes, and the underscore is the only difference between
    /// their names. Entries are ascending and unique from 1 to 127. Library2Stops' 21 and 113 are
    /// absent here; they fall in the gaps between 20 and 22 and between 112 and 114.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.EnemySound, byte> Library2 = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_0, 1),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemyHitSomething, 2),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.HazyDroneConstant, 3),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.HazyDrone6, 6),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.HazyDrone7, 7),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownEnemy9, 9),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownEnemy10, 10),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownEnemy11, 11),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_12, 12),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemyFiringSomething, 13),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_14, 14),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownEnemy15, 15),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownNoiseConstant16, 16),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownNoise17, 17),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownNoise18, 18),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownNoise19, 19),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownNoise20, 20),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ExplosionFast21, 22),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.WeirdFlamethrowerConstant, 23),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Purring, 24),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown25, 25),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_26, 26),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown27, 27),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Building28, 28),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_29, 29),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_31, 31),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown32, 32),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_33, 33),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_34, 34),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.GatorChomping, 35),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.GatorChompingLoud, 36),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_37, 37),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_38, 38),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_39, 39),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_40, 41),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_42, 43),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.MachineEngine44, 44),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_45, 45),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_46, 46),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown47, 47),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Building48, 48),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown49, 49),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown50, 50),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Building51, 51),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BrokenOrcBeingBrokenConstant, 52),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_53, 53),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown54, 54),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_55, 55),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Splat56, 56),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_57, 58),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemyAttacking59, 59),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Nothing60, 62),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_61, 63),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown62, 66),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_63, 67),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown64, 70),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.FireMonsterBeingBurnedConstant, 71),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_66, 72),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.UnknownConstant67, 73),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemyBeingBurnedConstant, 74),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemyBeingBurned69, 75),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown70, 76),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_73, 77),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.SnowExplosionBig, 78),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_75, 80),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_76, 81),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_77, 82),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown78, 85),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_79, 86),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_80, 87),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown81, 88),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.MotherBrainLaser, 89),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown82, 90),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_83, 92),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_84, 93),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_85, 94),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.SomethingLikeBeingVoidedConstant, 95),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Glass, 97),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.CrocomireDying, 99),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.FlyingSomething, 100),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemyHandPainSomethingVoiceFromLowerNorfairLavaCreaturesAndBlobThroneDyingConstant, 101),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemyDying, 102),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.GunshipRoom, 103),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_86, 104),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown87, 105),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_88, 108),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_89, 109),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_90, 110),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown91, 111),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_92, 112),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_93, 114),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BigExplosion94, 115),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown95, 116),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemySpecialAttack, 117),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_96, 119),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown97, 120),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ExplosionSmall98, 121),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_97, 122),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown98, 123),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown99, 124),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_98, 125),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Unknown_99, 126),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemyBeingChilledOrKidZone, 127),
    ]);

    /// <summary>
    /// These keys are EnemySoundStop members, unrelated to EnemySound.Unknown_0, which sends 1 in
    /// Library2. Here Unknown_1 sends 21 and Unknown_0 sends 113. The higher suffix is listed first
    /// because entries follow byte order, not member order.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.EnemySoundStop, byte> Library2Stops = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySoundStop, byte>(SuperMetroid.Core.Audio.EnemySoundStop.Unknown_1, 21),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySoundStop, byte>(SuperMetroid.Core.Audio.EnemySoundStop.Unknown_0, 113),
    ]);

    /// <summary>
    /// Member suffixes don't give the byte. Unknown_11 sends 10, Unknown_30 sends 31 and Unknown31
    /// sends 33. The Fireflies members are not in suffix order either: Fireflies3 sends 3,
    /// Fireflies sends 4 and Fireflies2 sends 6. Entries are ascending and unique from 2 to 46, and
    /// both Library3Stops bytes, 1 and 37, are absent here.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.RoomSound, byte> Library3 = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.FakeTile, 2),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fireflies3, 3),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fireflies, 4),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fireflies5, 5),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fireflies2, 6),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fireflies4, 7),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Unknown_8, 8),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.FreezingImAInside, 9),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Unknown_11, 10),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Steam, 11),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fog, 12),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.FireGateExtinguished, 13),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Unknown_14, 14),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.ClocksConstant, 15),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fire, 16),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fire2, 17),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fire5, 20),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fire4, 21),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Fire3, 22),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.FireGate, 23),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.CeresEscape, 25),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.WindConstant, 27),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.LavaBubbles, 28),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.ItIsCold, 29),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Unknown_30, 31),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Unknown31, 33),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.HissingGas, 34),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.HissingGasWithWind, 35),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.RedHalfLight, 36),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Unknown_37, 38),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.AlarmOrSyreenFadingConstant, 39),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.HissingGas2, 40),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Whir, 41),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.WhirWithHiss, 42),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.UnknownNoiseConstant33, 43),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.UnknownNoise34, 44),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Unknown35, 45),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.UnknownNoise36, 46),
    ]);

    /// <summary>
    /// RoomSoundStop.Unknown31 sends 1 while RoomSound.Unknown31 in Library3 sends 33. The matching
    /// name comes from two different enums and implies no shared byte. 37 sits in the one-number
    /// gap between RedHalfLight (36) and Unknown_37 (38) in Library3.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.RoomSoundStop, byte> Library3Stops = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSoundStop, byte>(SuperMetroid.Core.Audio.RoomSoundStop.Unknown31, 1),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSoundStop, byte>(SuperMetroid.Core.Audio.RoomSoundStop.ExtinguishingFires, 37),
    ]);
}
