/*
 * Names one sound effect to play or stop, and ties it to the ROM sound library it belongs to. Each
 * nested record wraps one enum value. It builds a string key from a type prefix and the text that
 * the matching installed key table's Of returns for that value. Implicit conversions let callers
 * pass a bare enum value where an id is expected, and ToString yields the key.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Audio;

/// <summary>Identifies an SFX destination in one of the separate ROM sound libraries.</summary>
public abstract partial record SoundEffectId
{
    public abstract SoundEffectLibrary Library { get; }

    /// <summary>
    /// The prefix names the enum type, so a play value and a stop value in the same library get
    /// different keys even if Of returns the same text for both.
    /// </summary>
    internal abstract string Key { get; }

    /// <summary>
    /// The private constructor means only records nested inside this type can derive from it.
    /// </summary>
    private SoundEffectId()
    {
    }

    /// <summary>A one-shot Samus SFX.</summary>
    public sealed partial record OfSamus(SamusSound Sound) : SoundEffectId
    {
        public override SoundEffectLibrary Library => SoundEffectLibrary.Samus;
        internal override string Key => "SamusSound." + SamusSoundKeys.Installed.Of(Sound);
    }

    /// <summary>A one-shot enemy/boss/item-pickup SFX.</summary>
    public sealed partial record OfEnemies(EnemySound Sound) : SoundEffectId
    {
        public override SoundEffectLibrary Library => SoundEffectLibrary.Enemies;
        internal override string Key => "EnemySound." + EnemySoundKeys.Installed.Of(Sound);
    }

    /// <summary>A room sound effect.</summary>
    public sealed partial record OfRoom(RoomSound Sound) : SoundEffectId
    {
        public override SoundEffectLibrary Library => SoundEffectLibrary.Room;
        internal override string Key => "RoomSound." + RoomSoundKeys.Installed.Of(Sound);
    }

    /// <summary>Stops specific Samus SFX.</summary>
    public sealed partial record OfSamusStop(SamusSoundStop Stop) : SoundEffectId
    {
        /// <summary>
        /// Stop records report the same library as their play counterparts, so Library alone cannot
        /// tell play from stop.
        /// </summary>
        public override SoundEffectLibrary Library => SoundEffectLibrary.Samus;
        internal override string Key => "SamusSoundStop." + SamusSoundStopKeys.Installed.Of(Stop);
    }

    /// <summary>Stops specific enemy/boss/item-pickup SFX.</summary>
    public sealed partial record OfEnemiesStop(EnemySoundStop Stop) : SoundEffectId
    {
        public override SoundEffectLibrary Library => SoundEffectLibrary.Enemies;
        internal override string Key => "EnemySoundStop." + EnemySoundStopKeys.Installed.Of(Stop);
    }

    /// <summary>Stops specific room sound effects.</summary>
    public sealed partial record OfRoomStop(RoomSoundStop Stop) : SoundEffectId
    {
        public override SoundEffectLibrary Library => SoundEffectLibrary.Room;
        internal override string Key => "RoomSoundStop." + RoomSoundStopKeys.Installed.Of(Stop);
    }

    /// <summary>
    /// Each conversion creates a new record, but records compare by value, so two conversions of
    /// one enum value are equal.
    /// </summary>
    public static implicit operator SoundEffectId(SamusSound sound) => new OfSamus(sound);
    public static implicit operator SoundEffectId(EnemySound sound) => new OfEnemies(sound);
    public static implicit operator SoundEffectId(RoomSound sound) => new OfRoom(sound);
    public static implicit operator SoundEffectId(SamusSoundStop stop) => new OfSamusStop(stop);
    public static implicit operator SoundEffectId(EnemySoundStop stop) => new OfEnemiesStop(stop);
    public static implicit operator SoundEffectId(RoomSoundStop stop) => new OfRoomStop(stop);

    /// <summary>
    /// Sealing the override stops derived records from generating their own ToString, so every case
    /// prints its key.
    /// </summary>
    public sealed override string ToString() => Key;
}
