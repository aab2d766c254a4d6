/*
 * Checks InstalledKeys, a two-way table between an enum's members and string keys. It must give
 * every member a distinct, non-empty key and parse only exact matches. The file also checks that
 * IdentityTable needs a value for each member, and that the save format's slot letters read back.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Tests.Frontend;

public class InstalledKeysTests
{
    private enum Light
    {
        Red,
        Green,
    }

    [Fact]
    public void EveryMemberNeedsItsOwnKey()
    {
        // Green has no key, so construction throws.
        Assert.Throws<ArgumentException>(() => new InstalledKeys<Light>(new Dictionary<Light, string> { [Light.Red] = "red" }));
        // An empty string does not count as a key.
        Assert.Throws<ArgumentException>(() => new InstalledKeys<Light>(new Dictionary<Light, string> { [Light.Red] = "red", [Light.Green] = "" }));
        // Two members may not share one key.
        Assert.Throws<ArgumentException>(() => new InstalledKeys<Light>(new Dictionary<Light, string> { [Light.Red] = "lit", [Light.Green] = "lit" }));
    }

    [Fact]
    public void AKeyReadsBackOnlyAsWrittenWithItsCase()
    {
        var keys = new InstalledKeys<Light>(new Dictionary<Light, string> { [Light.Red] = "red", [Light.Green] = "green" });

        // TryParse accepts a string or a span, and reads back what Of wrote.
        Assert.True(keys.TryParse(keys.Of(Light.Green), out Light green));
        Assert.Equal(Light.Green, green);
        Assert.True(keys.TryParse("red".AsSpan(), out Light red));
        Assert.Equal(Light.Red, red);
        // Matching is case-sensitive, so "Red" fails. A null string returns false rather than
        // throwing.
        Assert.False(keys.TryParse("Red", out _));
        Assert.False(keys.TryParse((string)null!, out _));
    }

    [Fact]
    public void AnIdentityTableRefusesAMemberWithoutAValue()
    {
        // Red has no value, so the dictionary form throws. The function form fills every member,
        // giving Green its enum value 1.
        Assert.Throws<ArgumentException>(() => new IdentityTable<Light, int>(new Dictionary<Light, int> { [Light.Green] = 1 }));
        Assert.Equal(1, new IdentityTable<Light, int>(light => (int)light)[Light.Green]);
    }

    [Fact]
    public void ASaveSlotIsNamedByItsLetterAndNothingElseNamesOne()
    {
        // Each slot's key turns back into the same slot.
        foreach (SaveSlot slot in Enum.GetValues<SaveSlot>())
            Assert.Equal(slot, GameSaveJsonFormat.SlotNamed(GameSaveJsonFormat.SlotKey(slot)));
        // "D" is no slot, and the lowercase "a" is refused as well.
        Assert.Throws<InvalidDataException>(() => GameSaveJsonFormat.SlotNamed("D"));
        Assert.Throws<InvalidDataException>(() => GameSaveJsonFormat.SlotNamed("a"));
    }
}
