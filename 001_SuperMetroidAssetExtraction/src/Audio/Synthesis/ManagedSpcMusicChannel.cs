using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Per-channel music driver state.
/// </summary>
internal sealed partial class ManagedSpcMusicChannel : IStateGraphNode
{
    /// <summary>
    /// Any value of 255 or less makes IsPlaying report the channel as stopped. It is the first word
    /// of the snapshot's 16-bit block.
    /// </summary>
    [StateGraphMember]
    internal int PatternOrderPointer;
    /// <summary>
    /// Declaration order does not set the snapshot layout. Only the two lists in WriteState do, so
    /// reordering those lists changes the byte stream.
    /// </summary>
    [StateGraphMember] internal int Index;
    [StateGraphMember] internal int NoteTicksLeft;
    [StateGraphMember] internal int NoteKeyOffTicksLeft;
    [StateGraphMember] internal int SubroutineLoops;
    [StateGraphMember] internal int VolumeFadeTicks;
    [StateGraphMember] internal int PanTicks;
    [StateGraphMember] internal int PitchSlideLength;
    [StateGraphMember] internal int PitchSlideDelayLeft;
    [StateGraphMember] internal int VibratoHoldCount;
    [StateGraphMember] internal int VibratoDepth;
    [StateGraphMember] internal int TremoloHoldCount;
    [StateGraphMember] internal int TremoloDepth;
    [StateGraphMember] internal int VibratoChangeCount;
    [StateGraphMember] internal int NoteLength;
    [StateGraphMember] internal int NoteGateOffFixedPoint;
    [StateGraphMember] internal int ChannelVolumeMaster;
    [StateGraphMember] internal int InstrumentId;
    /// <summary>
    /// This is written to the 16-bit word block, unlike the 8-bit fields around it.
    /// </summary>
    [StateGraphMember] internal int InstrumentPitchBase;
    [StateGraphMember] internal int SavedPatternPointer;
    [StateGraphMember] internal int PatternStartPointer;
    [StateGraphMember] internal int PitchEnvelopeTicks;
    [StateGraphMember] internal int PitchEnvelopeDelay;
    /// <summary>
    /// This enum reaches the 8-bit block through SpcDriverSnapshot.Byte, not as an int.
    /// </summary>
    [StateGraphMember] internal PitchEnvelopeDirection PitchEnvelopeDirection;
    [StateGraphMember] internal int PitchEnvelopeSlide;
    [StateGraphMember] internal int VibratoCount;
    [StateGraphMember] internal int VibratoRate;
    [StateGraphMember] internal int VibratoDelayTicks;
    [StateGraphMember] internal int VibratoFadeTicks;
    [StateGraphMember] internal int VibratoFadeAddPerTick;
    [StateGraphMember] internal int VibratoDepthTarget;
    [StateGraphMember] internal int TremoloCount;
    [StateGraphMember] internal int TremoloRate;
    [StateGraphMember] internal int TremoloDelayTicks;
    [StateGraphMember] internal int ChannelTransposition;
    /// <summary>
    /// ChannelVolume and VolumeFadeAddPerTick are written as words, while VolumeFadeTarget is
    /// written as a byte.
    /// </summary>
    [StateGraphMember] internal int ChannelVolume;
    [StateGraphMember] internal int VolumeFadeAddPerTick;
    [StateGraphMember] internal int VolumeFadeTarget;
    [StateGraphMember] internal int FinalVolume;
    /// <summary>
    /// PanValue and PanAddPerTick are written as words, while PanTarget is written as a byte.
    /// </summary>
    [StateGraphMember] internal int PanValue;
    [StateGraphMember] internal int PanAddPerTick;
    [StateGraphMember] internal int PanTarget;
    [StateGraphMember] internal int PanFlags;
    /// <summary>
    /// Pitch and PitchAddPerTick are written as words, while PitchTarget is written as a byte.
    /// </summary>
    [StateGraphMember] internal int Pitch;
    [StateGraphMember] internal int PitchAddPerTick;
    [StateGraphMember] internal int PitchTarget;
    [StateGraphMember] internal int FineTune;
    /// <summary>
    /// Only CutKey.DriverByte is stored, as the last entry of the 8-bit block.
    /// </summary>
    [StateGraphMember] internal SpcMusicCutKey CutKey;

    /// <summary>
    /// Every field starts at zero, so a new channel reports IsPlaying as false until
    /// PatternOrderPointer exceeds 255.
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
