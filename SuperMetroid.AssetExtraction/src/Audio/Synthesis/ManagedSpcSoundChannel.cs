/*
 * Holds one sound channel's playback state in fields tagged for the state graph and appends that
 * state to a snapshot byte list. WriteState passes most fields to AddBytes in a fixed order, then
 * Pointer and AdsrSettings to AddWords, so snapshot readers depend on that exact order.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial class ManagedSpcSoundChannel
{
    [StateGraph]
    internal int VoiceBitset;
    [StateGraph]
    internal int FrameHold;
    [StateGraph]
    internal int Subnote;
    [StateGraph]
    internal int RepeatPoint;
    [StateGraph]
    internal int Note;
    [StateGraph]
    internal int PointerIndex;
    [StateGraph]
    internal int VoiceIndex;
    [StateGraph]
    internal int VoiceIndexTimesEight;
    [StateGraph]
    internal int ReleaseTimer;
    [StateGraph]
    internal int Volume;
    [StateGraph]
    internal int TargetNote;
    [StateGraph]
    internal int PhaseInvert;
    [StateGraph]
    internal int Pointer;
    [StateGraph]
    internal int RepeatCounter;
    /// <summary>
    /// WriteState does not store Slide directly; it records two flags instead, one for whether
    /// Slide is non-zero and one for whether it equals SlidingLegato.
    /// </summary>
    [StateGraph]
    internal SoundEffectSlide Slide;
    [StateGraph]
    internal bool Releasing;
    [StateGraph]
    internal SoundEffectSlideForm SlideForm;
    [StateGraph]
    internal int AdsrSettings;
    [StateGraph]
    internal int ChannelMask;
    [StateGraph]
    internal bool Disabled;
    [StateGraph]
    internal int SubnoteDelta;
    [StateGraph]
    internal bool UpdateAdsr;

    internal void WriteState(List<byte> state)
    {
        // The order of this argument list sets the layout, and it differs from the field order:
        // RepeatCounter follows PhaseInvert here, while Pointer is written later.
        SpcDriverSnapshot.AddBytes(state,
            VoiceBitset, FrameHold, Subnote, RepeatPoint, Note, PointerIndex, VoiceIndex, VoiceIndexTimesEight,
            ReleaseTimer, Volume, TargetNote, PhaseInvert, RepeatCounter,
            SpcDriverSnapshot.Mark((uint)Slide != 0), SpcDriverSnapshot.Mark(Releasing), SpcDriverSnapshot.Byte(SlideForm), ChannelMask,
            SpcDriverSnapshot.Mark(Slide == SoundEffectSlide.SlidingLegato), SpcDriverSnapshot.Mark(Disabled), SubnoteDelta, SpcDriverSnapshot.Mark(UpdateAdsr));
        // Pointer and AdsrSettings are appended last, after all the AddBytes entries.
        SpcDriverSnapshot.AddWords(state, Pointer, AdsrSettings);
    }
}
