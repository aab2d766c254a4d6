/*
 * Checks two codecs used by recordings: controller buttons to and from the joypad word, and map
 * reveal modes to and from their recorded numbers. Input that names nothing is refused: bad
 * recorded data throws InvalidDataException, and a button with no joypad bit throws
 * ArgumentOutOfRangeException.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Diagnostics.Input;
using SuperMetroid.Diagnostics.Recording;

namespace SuperMetroid.Tests.Diagnostics;

public class ControllerInputTests
{
    [Fact]
    public void JoypadWordsRoundTripAndRefuseBitsNamingNoButton()
    {
        var buttons = ControllerButton.B | ControllerButton.Up | ControllerButton.A | ControllerButton.R;
        // On the SNES joypad word B is 0x8000, Up 0x0800, A 0x0080 and R 0x0010, summing to
        // 0x8890.
        Assert.Equal(0x8890, ControllerWordCodec.ToJoypadWord(buttons));
        Assert.Equal(buttons, ControllerWordCodec.FromJoypadWord(0x8890, "test"));

        // The low four bits name no button: the word is refused, naming what is left over.
        var refused = Assert.Throws<InvalidDataException>(() => ControllerWordCodec.FromJoypadWord(0x8081, "test"));
        // 0x8081 is B and A plus 0x1, so the message names the leftover $1.
        Assert.Contains("$1 ", refused.Message);
        Assert.Throws<ArgumentOutOfRangeException>(() => ControllerWordCodec.ToJoypadWord(ControllerButton.Platform));
    }

    [Fact]
    public void RecordedMapRevealNumbersRoundTripAndRefuseUnknownOnes()
    {
        foreach (var mode in Enum.GetValues<MapRevealMode>())
            Assert.Equal(mode, MapRevealRecordingNumbering.RecordedMapReveal(mode.RecordedNumber()));
        Assert.Throws<InvalidDataException>(() => MapRevealRecordingNumbering.RecordedMapReveal(3));
        Assert.Throws<InvalidDataException>(() => MapRevealRecordingNumbering.RecordedMapReveal(-1));
    }
}
