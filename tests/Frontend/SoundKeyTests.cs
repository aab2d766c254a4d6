/*
 * Checks that the string keys of every sound and stop, across six enums each cast to
 * SoundEffectId, never collide.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Tests.Frontend;

public class SoundKeyTests
{
    [Fact]
    public void EverySoundAndStopIsNamedByAKeyOfItsOwn()
    {
        // All six enums go into one list, so a clash between two enums counts as well as a clash
        // within one.
        var keys = Enum.GetValues<SamusSound>().Select(sound => ((SoundEffectId)sound).Key)
            .Concat(Enum.GetValues<EnemySound>().Select(sound => ((SoundEffectId)sound).Key))
            .Concat(Enum.GetValues<RoomSound>().Select(sound => ((SoundEffectId)sound).Key))
            .Concat(Enum.GetValues<SamusSoundStop>().Select(stop => ((SoundEffectId)stop).Key))
            .Concat(Enum.GetValues<EnemySoundStop>().Select(stop => ((SoundEffectId)stop).Key))
            .Concat(Enum.GetValues<RoomSoundStop>().Select(stop => ((SoundEffectId)stop).Key))
            .ToList();
        // The count does not shrink under Distinct, so no key repeats. A key reads as the enum
        // name, a dot, then the member.
        Assert.Equal(keys.Count, keys.Distinct().Count());
        Assert.Contains("SamusSound.ChargingBeam", keys);
    }
}
