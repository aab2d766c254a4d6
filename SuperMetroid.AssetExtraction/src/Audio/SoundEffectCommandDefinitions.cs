/*
 * Maps each Samus, enemy and room sound, and each way of stopping one, to the single command byte
 * that triggers it. __StateRegister gives a state-graph registry the names of the type and of its
 * six key enums. A byte means nothing without its library: 3 is Missile in Library1, AmmoPickup in
 * Library2 and SpeedBooster in Library3. Some member names recur across enums with different
 * bytes, such as DudShot (61 for Samus, 87 for enemies) and Shinespark (59 for enemies, 15 for
 * rooms). Within each library, the play and stop tables never share a byte.
 */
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
        // Library1, the table for the SamusSound enum registered just above, holds 42 entries.
        // Each charged beam's byte is twelve above its uncharged one: power 11 to 23, ice 12 to
        // 24, wave 13 to 25, spazer 15 to 27 and plasma 19 to 31. The special attacks run 35 to 40
        // in a row, with ice and spazer each followed directly by their End byte. The grapple
        // start, loop and end sit together at 5, 6 and 7.
        __registry.Enum<global::SuperMetroid.Core.Audio.SamusSoundStop>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.SamusSoundStop", global::System.Array.Empty<global::System.Type>()), false);
        // Library1Stops holds five entries. Each stop whose name matches a play sound sends the
        // byte one above it: WaveSpecialAttack goes from 40 to 41, SpinJump from 49 to 50 and
        // ScrewAttack from 51 to 52. Xray stops with 10, one above XrayStart's 9.
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>();
        // Library2, keyed by this enum, holds 103 entries, so 24 of the bytes 1 to 127 are unused
        // by it: 4, 5, 8, 21, 30, 40, 42, 57, 60, 61, 64, 65, 68, 69, 79, 83, 84, 91, 96, 98, 106,
        // 107, 113 and 118.
        __registry.Enum<global::SuperMetroid.Core.Audio.EnemySound>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.EnemySound", global::System.Array.Empty<global::System.Type>()), false);
        // Related sounds sit together in Library2. The pickups are at 1 to 3, the splashes,
        // bubbles and liquid damage at 13 to 17, and the lava bubbling at 18 to 20. Phantoon's
        // three appearances are at 121 to 123, and the Crocomire cry, skeleton collapse and
        // melting cry at 116, 117 and 119. No byte in any of the six tables is above 127.
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.EnemySound, byte>();
        // Library2Stops holds only Any at 21 and Elevatube at 113, so no other EnemySoundStop
        // member has a byte.
        __registry.Enum<global::SuperMetroid.Core.Audio.EnemySoundStop>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.EnemySoundStop", global::System.Array.Empty<global::System.Type>()), false);
        // The Any member of each stop enum sends a different byte: 2 in Library1Stops, 21 in
        // Library2Stops and 1 in Library3Stops.
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.EnemySoundStop, byte>();
        // Library3, keyed by RoomSound, holds 38 entries between 2 and 46. The values in that
        // range it leaves unused are 18, 19, 24, 26, 30, 32 and 37.
        __registry.Enum<global::SuperMetroid.Core.Audio.RoomSound>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.RoomSound", global::System.Array.Empty<global::System.Type>()), false);
        // Grouped sounds in Library3: hard landing, landing and footsteps at 4 to 6; door opened,
        // door closed and missile door hit at 7 to 9; the shinespark and its two endings at 15 to
        // 17; the gunship pad opening and closing at 20 and 21; and Phantoon materialising and
        // being super-missiled at 40 and 41.
        __registry.FrozenDictionary<global::SuperMetroid.Core.Audio.RoomSound, byte>();
        // SpeedBoosterOrElevator stops with 37, while RoomSound.SpeedBooster plays 3,
        // ResumedSpeedBooster 43 and Elevator 11. Unlike the Library1 pairs, none of these sits
        // next to its stop byte.
        __registry.Enum<global::SuperMetroid.Core.Audio.RoomSoundStop>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Audio.RoomSoundStop", global::System.Array.Empty<global::System.Type>()), false);
        // Library3Stops' Any sends 1, the lowest byte in either room table, and 46
        // (MotherBrainGlassShatter) is the highest.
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
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.PowerBombExplosion, 1),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.Missile, 3),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.SuperMissile, 4),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.GrappleStart, 5),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.Grappling, 6),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.GrappleEnd, 7),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.UnchargedSpazerIce, 8),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.XrayStart, 9),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.UnchargedPowerBeam, 11),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.UnchargedIceBeam, 12),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.UnchargedWaveBeam, 13),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.UnchargedSpazer, 15),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ChargingBeam, 16),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.UnchargedPlasma, 19),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ChargedPowerBeam, 23),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ChargedIceBeam, 24),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ChargedWaveBeam, 25),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ChargedSpazer, 27),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ChargedPlasma, 31),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.IceSpecialAttack, 35),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.IceSpecialAttackEnd, 36),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.SpazerSpecialAttack, 37),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.SpazerSpecialAttackEnd, 38),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.PlasmaSpecialAttack, 39),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.WaveSpecialAttack, 40),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.FileSelected, 42),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.Saving, 46),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.UnderwaterSpaceJump, 47),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ResumedSpinJump, 48),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.SpinJump, 49),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ScrewAttack, 51),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.SamusDamaged, 53),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.MapScroll, 54),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.MenuCursor, 55),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.MenuConfirm, 56),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.HudWeaponSelect, 57),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.MapExpand, 59),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.MapReturn, 60),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.DudShot, 61),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.SpaceJump, 62),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.MotherBrainRainbowBeam, 64),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSound, byte>(SuperMetroid.Core.Audio.SamusSound.ResumeChargingBeam, 65),
    ]);

    /// <summary>
    /// Stop keys share names with play keys in Library1 but not their bytes. HorizontalShinespark
    /// stops with 2 while HorizontalShinesparkLoop plays with 25. ShinesparkCharging stops with 10
    /// against ShinesparkChargingLoop's 31. No byte in this table is used by Library1.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.SamusSoundStop, byte> Library1Stops = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.Any, 2),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.Xray, 10),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.WaveSpecialAttack, 41),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.SpinJump, 50),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.SamusSoundStop, byte>(SuperMetroid.Core.Audio.SamusSoundStop.ScrewAttack, 52),
    ]);

    /// <summary>
    /// Member suffixes drift from the bytes here too. ExplosionFast21 sends 22, Unknown_40 sends
    /// 41, Unknown_57 sends 58 and Nothing60 sends 62. Unknown97 (120) and Unknown_97 (122) are
    /// separate members with separate bytes, and the underscore is the only difference between
    /// their names. Entries are ascending and unique from 1 to 127. Library2Stops' 21 and 113 are
    /// absent here; they fall in the gaps between 20 and 22 and between 112 and 114.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.EnemySound, byte> Library2 = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.SmallEnergyPickup, 1),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BigEnergyPickup, 2),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.AmmoPickup, 3),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ContactBlockBreak, 6),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.WeaponExplosion, 7),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EnemyKilled, 9),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BlockCrumble, 10),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ContactKill, 11),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BeamImpact, 12),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.SplashIn, 13),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.SplashOut, 14),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LowBubbles, 15),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LiquidDamage, 16),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.HighBubbles, 17),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LavaBubblingBurst, 18),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LavaBubblingFalling, 19),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LavaBubblingRising, 20),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.FakeKraidCry, 22),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.MorphBallEyeRay, 23),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Beacon, 24),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.TourianStatueParticle, 25),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.GlassTubeShatter, 26),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.HeavyClank, 27),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Rattle, 28),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.DachoraCry, 29),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.HighSpit, 31),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotFly, 32),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Screech, 33),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.RisingSqueaks, 34),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LowSqueaks, 35),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.SmallExplosion, 36),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BigExplosion, 37),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BombTorizoSwipe, 38),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotTorizo, 39),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.HeavyRumble, 41),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.RollingRumble, 43),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotSporeSpawn, 44),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Roar, 45),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.KraidDyingCry, 46),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.YappingMaw, 47),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.SteppedSqueal, 48),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.PlantChewing, 49),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EtecoonWallJump, 50),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EtecoonCry, 51),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LowThump, 52),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.EtecoonTheme, 53),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Squeaks, 54),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.StationEngaged, 55),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.StationDisengaged, 56),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.MamaTurtleSpinning, 58),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Shinespark, 59),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LowBuzz, 62),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Whoosh, 63),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BoulderBounce, 66),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BoulderExplosion, 67),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Lavaquake, 70),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotWaver, 71),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.TorizoSonicBoom, 72),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Hiss, 73),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotEvir, 74),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ChozoFootsteps, 75),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.AcidSpit, 76),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.GunshipHover, 77),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.CeresRidleyGetaway, 78),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.MetroidDrain, 80),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotCoven, 81),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BabyMetroidRemorse, 82),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotBeetom, 85),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.SuitAcquired, 86),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.DudShot, 87),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.RisingSqueal, 88),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.RidleyRoar, 89),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotMetroid, 90),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Burrow, 92),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.SidehopperJump, 93),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LowThud, 94),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LowWarble, 95),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.FireSpit, 97),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.MotherBrainHandBeam, 99),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.HoltzCry, 100),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.RioCry, 101),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Yell, 102),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Laser, 103),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.WorkRobot, 104),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotShaktool, 105),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.KagoBug, 108),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.CeresTileFall, 109),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.ShotMotherBrain, 110),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.MotherBrainLowCry, 111),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.YardBounce, 112),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BabyMetroidCry, 114),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.Shriek, 115),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.CrocomireCry, 116),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.CrocomireSkeletonCollapse, 117),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.CrocomireMeltingCry, 119),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BabyMetroidDrain, 120),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.PhantoonAppearsMiddle, 121),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.PhantoonAppearsLow, 122),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.PhantoonAppearsHigh, 123),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BotwoonSpit, 124),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.BabyMetroidGuilt, 125),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.LongWail, 126),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySound, byte>(SuperMetroid.Core.Audio.EnemySound.MotherBrainRainbowCharge, 127),
    ]);

    /// <summary>
    /// These keys are EnemySoundStop members, unrelated to EnemySound.SmallEnergyPickup, which sends 1 in
    /// Library2. Here Unknown_1 sends 21 and Unknown_0 sends 113. The higher suffix is listed first
    /// because entries follow byte order, not member order.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.EnemySoundStop, byte> Library2Stops = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySoundStop, byte>(SuperMetroid.Core.Audio.EnemySoundStop.Any, 21),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.EnemySoundStop, byte>(SuperMetroid.Core.Audio.EnemySoundStop.Elevatube, 113),
    ]);

    /// <summary>
    /// Member suffixes don't give the byte. Unknown_11 sends 10, Unknown_30 sends 31 and Unknown31
    /// sends 33. The Fireflies members are not in suffix order either: Fireflies3 sends 3,
    /// Fireflies sends 4 and Fireflies2 sends 6. Entries are ascending and unique from 2 to 46, and
    /// both Library3Stops bytes, 1 and 37, are absent here.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.RoomSound, byte> Library3 = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.LowHealthBeep, 2),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.SpeedBooster, 3),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.HardLanding, 4),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Landing, 5),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Footsteps, 6),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.DoorOpened, 7),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.DoorClosed, 8),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.MissileDoorHit, 9),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.EnemyFrozen, 10),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Elevator, 11),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.StoredShinespark, 12),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Typewriter, 13),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.GateMoving, 14),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.Shinespark, 15),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.ShinesparkEnd, 16),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.ShinesparkEndShort, 17),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.GunshipPadOpening, 20),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.GunshipPadClosing, 21),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.MotherBrainFootstep, 22),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.MotherBrainBlueRings, 23),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.BabyMetroidDeath, 25),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.DraygonDyingCry, 27),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.CrocomireSpit, 28),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.PhantoonFlame, 29),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.KraidLint, 31),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.RidleyTailWhip, 33),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.CrocomireAcidDamage, 34),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.BabyMetroidHighCry, 35),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.CeresBabyMetroidCry, 36),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.BabyMetroidHitchedCry, 38),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.BabyMetroidLowCry, 39),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.PhantoonMaterialise, 40),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.PhantoonSuperMissiled, 41),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.PauseBeep, 42),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.ResumedSpeedBooster, 43),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.CeresDoorOpening, 44),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.IncrementalEnergy, 45),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSound, byte>(SuperMetroid.Core.Audio.RoomSound.MotherBrainGlassShatter, 46),
    ]);

    /// <summary>
    /// RoomSoundStop.Any sends 1 while RoomSound.RidleyTailWhip in Library3 sends 33. The matching
    /// name comes from two different enums and implies no shared byte. 37 sits in the one-number
    /// gap between RedHalfLight (36) and Unknown_37 (38) in Library3.
    /// </summary>
    internal static readonly global::System.Collections.Frozen.FrozenDictionary<global::SuperMetroid.Core.Audio.RoomSoundStop, byte> Library3Stops = global::System.Collections.Frozen.FrozenDictionary.ToFrozenDictionary([
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSoundStop, byte>(SuperMetroid.Core.Audio.RoomSoundStop.Any, 1),
      new global::System.Collections.Generic.KeyValuePair<global::SuperMetroid.Core.Audio.RoomSoundStop, byte>(SuperMetroid.Core.Audio.RoomSoundStop.SpeedBoosterOrElevator, 37),
    ]);
}
