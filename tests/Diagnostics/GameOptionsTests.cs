/*
 * Checks how tester options turn into assists. Each switch on the options object becomes the
 * matching assist value, and shared definitions are handed out by reference. Options left at their
 * defaults give null assists. The ending time override is checked on assignment and accepts 0
 * through 5999 minutes.
 */
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Diagnostics.Configuration;

namespace SuperMetroid.Tests.Diagnostics;

public class GameOptionsTests
{
    [Fact]
    public void OptionsMapToTheAssistsTheyName()
    {
        var assists = new SuperMetroidGameOptions
        {
            Invincibility = true,
            GrantAllEquipment = true,
            ResetBossesOnLoad = true,
            MapReveal = MapRevealMode.Partial,
            EndingTimeOverrideMinutes = 5999,
        }.ToAssists();

        Assert.True(assists.SamusCannotDie);
        // No ammo option was set, so that assist stays off.
        Assert.False(assists.AmmoNeverRunsOut);
        Assert.Equal(MapRevealMode.Partial, assists.MapReveal);
        Assert.Equal(5999, assists.EndingClearTimeMinutes);
        // The loadout and the encounter reset are the shared definition objects themselves, not
        // copies.
        Assert.Same(TesterAssistDefinitions.Loadout, assists.GrantedLoadout);
        Assert.Same(TesterAssistDefinitions.EncounterReset, assists.EncounterResetOnLoad);
        // The complete loadout holds every item.
        Assert.Equal(Enum.GetValues<SamusEquipmentFlags>().Aggregate((all, item) => all | item), assists.GrantedLoadout.Equipment);

        var plain = new SuperMetroidGameOptions().ToAssists();
        Assert.Null(plain.GrantedLoadout);
        Assert.Null(plain.EncounterResetOnLoad);
        Assert.Null(plain.EndingClearTimeMinutes);
    }

    [Fact]
    public void EndingTimeIsBoundedToTheClock()
    {
        Assert.Equal(0, new SuperMetroidGameOptions { EndingTimeOverrideMinutes = 0 }.EndingTimeOverrideMinutes);
        // 6000 is one past 5999, the largest accepted value.
        Assert.Throws<ArgumentOutOfRangeException>(() => new SuperMetroidGameOptions { EndingTimeOverrideMinutes = 6000 });
        Assert.Throws<ArgumentOutOfRangeException>(() => new SuperMetroidGameOptions { EndingTimeOverrideMinutes = -1 });
    }
}
