namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

using SuperMetroid.Core;

/// <summary>
/// Recorded, replayable voice selector for guest KON/KOF/ENDX inspection.
/// Bit n selects DSP voice n.
/// </summary>
/// <param name="Bits">DSP voice selection bits, validated as an eight-bit voice field.</param>
internal readonly partial record struct DspVoiceMask(int Bits)
{
    /// <summary>
    /// Constructor value must lie in 0 through 0xFF, one bit per voice; for example, 0x05 selects
    /// voices 0 and 2.
    /// </summary>
    private readonly int _bits = Ensure.BetweenInclusive(0, 0xFF, Bits);

    /// <summary>DSP voice selection bits.</summary>
    public int Bits
    {
        get => _bits;
        init => _bits = value;
    }

    /// <summary>Selects no voice.</summary>
    public static DspVoiceMask None => default;

    /// <summary>Selects all eight voices.</summary>
    public static DspVoiceMask All => new(0xFF);
}
