using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The ids are cast to one type from four separate sets: enemy, room, Samus and Samus-stop. Keep
/// each name tied to the set it is drawn from. Only Explosion is a full request, carrying Low
/// priority. StopRainbowDrain pairs with StartRainbowDrain through the Samus stop set's Any member.
/// </summary>
internal static partial class MotherBrainSoundDefinitions
{
    /// <summary>
    /// The roar.
    /// </summary>
    internal static SoundEffectId Roar { get; } = (SoundEffectId)EnemySound.LongWail;

    /// <summary>
    /// The attack cry.
    /// </summary>
    internal static SoundEffectId AttackCry { get; } = (SoundEffectId)EnemySound.MotherBrainLowCry;

    /// <summary>
    /// The blue rings.
    /// </summary>
    internal static SoundEffectId OnionRings { get; } = (SoundEffectId)RoomSound.MotherBrainBlueRings;

    /// <summary>
    /// The hand beam.
    /// </summary>
    internal static SoundEffectId HandBeam { get; } = (SoundEffectId)EnemySound.MotherBrainHandBeam;

    /// <summary>
    /// The explosion request, at low priority.
    /// </summary>
    internal static SoundRequest Explosion { get; } = new(
        (SoundEffectId)EnemySound.SmallExplosion, SoundRequestPriority.Low);

    /// <summary>
    /// The ascent's dust and rumble.
    /// </summary>
    internal static SoundEffectId AscentDust { get; } = (SoundEffectId)EnemySound.HeavyRumble;

    /// <summary>
    /// The rainbow beam's voice.
    /// </summary>
    internal static SoundEffectId StartRainbowDrain { get; } = (SoundEffectId)SamusSound.MotherBrainRainbowBeam;

    /// <summary>
    /// The rainbow beam's charge.
    /// </summary>
    internal static SoundEffectId RainbowBeamCharge { get; } = (SoundEffectId)EnemySound.MotherBrainRainbowCharge;

    /// <summary>
    /// Stops the rainbow drain.
    /// </summary>
    internal static SoundEffectId StopRainbowDrain { get; } = (SoundEffectId)SamusSoundStop.Any;
}
