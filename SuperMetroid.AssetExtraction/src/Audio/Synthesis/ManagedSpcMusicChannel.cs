/*
 * Holds one music channel's playback state as mutable integer fields and serializes it for a
 * driver snapshot. WriteState appends 38 single-byte entries first, then 10 sixteen-bit words for
 * pointers and wider effect values. The layout is fixed by the position of each field in those two
 * lists, not by the order the fields are declared here. IsPlaying derives "active" purely from the
 * pattern order pointer.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Per-channel music driver state.
/// </summary>
internal sealed partial class ManagedSpcMusicChannel : IStateGraphNode
{
    /// <summary>
    /// Goes first in the word list, not the byte list. IsPlaying treats any value above 255 as
    /// active, so 0x0100 plays while 0x00FF and 0 do not.
    /// </summary>
    [StateGraph]
    internal int PatternOrderPointer;
    /// <summary>
    /// First entry of the snapshot: the byte list starts here, ahead of every pointer.
    /// </summary>
    [StateGraph] internal int Index;
    [StateGraph] internal int NoteTicksLeft;
    [StateGraph] internal int NoteKeyOffTicksLeft;
    [StateGraph] internal int SubroutineLoops;
    [StateGraph] internal int VolumeFadeTicks;
    [StateGraph] internal int PanTicks;
    [StateGraph] internal int PitchSlideLength;
    [StateGraph] internal int PitchSlideDelayLeft;
    [StateGraph] internal int VibratoHoldCount;
    [StateGraph] internal int VibratoDepth;
    [StateGraph] internal int TremoloHoldCount;
    [StateGraph] internal int TremoloDepth;
    [StateGraph] internal int VibratoChangeCount;
    [StateGraph] internal int NoteLength;
    [StateGraph] internal int NoteGateOffFixedPoint;
    [StateGraph] internal int ChannelVolumeMaster;
    [StateGraph] internal int InstrumentId;
    /// <summary>
    /// Saved as a word, although InstrumentId beside it is saved as a byte.
    /// </summary>
    [StateGraph] internal int InstrumentPitchBase;
    /// <summary>
    /// Together with PatternStartPointer, saved as a word right after InstrumentPitchBase.
    /// </summary>
    [StateGraph] internal int SavedPatternPointer;
    [StateGraph] internal int PatternStartPointer;
    [StateGraph] internal int PitchEnvelopeTicks;
    [StateGraph] internal int PitchEnvelopeDelay;
    /// <summary>
    /// An enum, so it goes through SpcDriverSnapshot.Byte rather than being passed as an int like
    /// its neighbours.
    /// </summary>
    [StateGraph] internal PitchEnvelopeDirection PitchEnvelopeDirection;
    [StateGraph] internal int PitchEnvelopeSlide;
    [StateGraph] internal int VibratoCount;
    [StateGraph] internal int VibratoRate;
    [StateGraph] internal int VibratoDelayTicks;
    [StateGraph] internal int VibratoFadeTicks;
    [StateGraph] internal int VibratoFadeAddPerTick;
    [StateGraph] internal int VibratoDepthTarget;
    [StateGraph] internal int TremoloCount;
    [StateGraph] internal int TremoloRate;
    [StateGraph] internal int TremoloDelayTicks;
    [StateGraph] internal int ChannelTransposition;
    /// <summary>
    /// Saved as a word, while ChannelVolumeMaster, VolumeFadeTarget and FinalVolume are saved as
    /// bytes.
    /// </summary>
    [StateGraph] internal int ChannelVolume;
    [StateGraph] internal int VolumeFadeAddPerTick;
    [StateGraph] internal int VolumeFadeTarget;
    [StateGraph] internal int FinalVolume;
    [StateGraph] internal int PanValue;
    [StateGraph] internal int PanAddPerTick;
    [StateGraph] internal int PanTarget;
    [StateGraph] internal int PanFlags;
    /// <summary>
    /// Pitch and PitchAddPerTick are saved as the last two words, while PitchTarget is saved as a
    /// byte.
    /// </summary>
    [StateGraph] internal int Pitch;
    [StateGraph] internal int PitchAddPerTick;
    [StateGraph] internal int PitchTarget;
    [StateGraph] internal int FineTune;
    /// <summary>
    /// Adds its DriverByte as the final byte entry, just before the word list begins.
    /// </summary>
    [StateGraph] internal SpcMusicCutKey CutKey;

    /// <summary>
    /// Leaves every field at its default of zero, so a new channel reports IsPlaying as false until
    /// its pattern order pointer is set above 255.
    /// </summary>
    public ManagedSpcMusicChannel()
    {
    }

    /// <summary>
    /// Returns <c>true</c> while the pattern order pointer is above 0xFF.
    /// </summary>
    internal bool IsPlaying => PatternOrderPointer > 255;

    /// <summary>
    /// Writes the compact snapshot of this channel's driver state.
    /// </summary>
    internal void WriteState(List<byte> state)
    {
        // 8-bit fields come first.
        SpcDriverSnapshot.AddBytes(state,
        [
            Index,
            NoteTicksLeft,
            NoteKeyOffTicksLeft,
            SubroutineLoops,
            VolumeFadeTicks,
            PanTicks,
            PitchSlideLength,
            PitchSlideDelayLeft,
            VibratoHoldCount,
            VibratoDepth,
            TremoloHoldCount,
            TremoloDepth,
            VibratoChangeCount,
            NoteLength,
            NoteGateOffFixedPoint,
            ChannelVolumeMaster,
            InstrumentId,
            PitchEnvelopeTicks,
            PitchEnvelopeDelay,
            SpcDriverSnapshot.Byte(PitchEnvelopeDirection),
            PitchEnvelopeSlide,
            VibratoCount,
            VibratoRate,
            VibratoDelayTicks,
            VibratoFadeTicks,
            VibratoFadeAddPerTick,
            VibratoDepthTarget,
            TremoloCount,
            TremoloRate,
            TremoloDelayTicks,
            ChannelTransposition,
            VolumeFadeTarget,
            FinalVolume,
            PanTarget,
            PanFlags,
            PitchTarget,
            FineTune,
            CutKey.DriverByte,
        ]);

        // Pointer and wide effect values follow as 16-bit words.
        SpcDriverSnapshot.AddWords(state,
        [
            PatternOrderPointer,
            InstrumentPitchBase,
            SavedPatternPointer,
            PatternStartPointer,
            ChannelVolume,
            VolumeFadeAddPerTick,
            PanValue,
            PanAddPerTick,
            Pitch,
            PitchAddPerTick,
        ]);
    }
}
