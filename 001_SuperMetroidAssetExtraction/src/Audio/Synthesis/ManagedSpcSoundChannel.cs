using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial class ManagedSpcSoundChannel
{
    [StateField]
    internal int VoiceBitset;
    [StateField]
    internal int FrameHold;
    [StateField]
    internal int Subnote;
    [StateField]
    internal int RepeatPoint;
    [StateField]
    internal int Note;
    [StateField]
    internal int PointerIndex;
    [StateField]
    internal int VoiceIndex;
    [StateField]
    internal int VoiceIndexTimesEight;
    [StateField]
    internal int ReleaseTimer;
    [StateField]
    internal int Volume;
    [StateField]
    internal int TargetNote;
    [StateField]
    internal int PhaseInvert;
    [StateField]
    internal int Pointer;
    [StateField]
    internal int RepeatCounter;
    [StateField]
    internal SoundEffectSlide Slide;
    [StateField]
    internal bool Releasing;
    [StateField]
    internal SoundEffectSlideForm SlideForm;
    [StateField]
    internal int AdsrSettings;
    [StateField]
    internal int ChannelMask;
    [StateField]
    internal bool Disabled;
    [StateField]
    internal int SubnoteDelta;
    [StateField]
    internal bool UpdateAdsr;

    internal void WriteState(List<byte> state)
    {
        // Slide is recorded as two flags rather than its value: one for any nonzero slide, one for
        // legato sliding.
        SpcDriverSnapshot.AddBytes(state,
            VoiceBitset, FrameHold, Subnote, RepeatPoint, Note, PointerIndex, VoiceIndex, VoiceIndexTimesEight,
            ReleaseTimer, Volume, TargetNote, PhaseInvert, RepeatCounter,
            SpcDriverSnapshot.Mark((uint)Slide != 0), SpcDriverSnapshot.Mark(Releasing), SpcDriverSnapshot.Byte(SlideForm), ChannelMask,
            SpcDriverSnapshot.Mark(Slide == SoundEffectSlide.SlidingLegato), SpcDriverSnapshot.Mark(Disabled), SubnoteDelta, SpcDriverSnapshot.Mark(UpdateAdsr));
        // Pointer and AdsrSettings go in as words after all byte fields, not in declaration order.
        // The argument order fixes each field's position in the snapshot, so reordering changes
        // the layout.
        SpcDriverSnapshot.AddWords(state, Pointer, AdsrSettings);
    }
}
