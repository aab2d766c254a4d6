/*
 * Holds a sound library's playback state as internal fields beside its channels, and appends that
 * state to a snapshot byte list. WriteState passes twelve counters, flags and indices to
 * SpcDriverSnapshot.AddBytes first, then the four pointer fields to AddWords. Any reader of this
 * state must take the values in that same order.
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial class ManagedSpcSoundLibrary : IStateGraphNode
{
    internal ManagedSpcSoundChannel[] Channels { get; init; } = [];

    internal int Priority;
    internal int ChannelIndexTimesTwo;
    internal int ChannelVoiceBitsetPointer;
    internal int CurrentSound;
    internal const int SilentCommand = 0;
    internal int ChannelVoiceMaskPointer;
    internal int ChannelVoiceIndexPointer;
    internal SoundLibraryMode Mode;
    internal int CurrentPointer;
    internal int EnabledVoices;
    internal int VoicesToSetup;
    internal int ChannelIndex;
    internal int VoicesRemaining;
    internal int CurrentSoundIndex;
    internal int VoiceId;
    internal bool Initialized;
    internal int VoiceIndex;

    /// <summary>
    /// A sound counts as playing whenever CurrentSound holds anything other than SilentCommand,
    /// which is zero.
    /// </summary>
    internal bool IsPlaying => CurrentSound != SilentCommand;

    internal void WriteState(List<byte> state)
    {
        // The slot order here fixes the snapshot layout, and Mode and Initialized pass through
        // SpcDriverSnapshot helpers before being stored as ints.
        InlineArray12<int> header = default;
        header[0] = Priority;
        header[1] = ChannelIndexTimesTwo;
        header[2] = CurrentSound;
        header[3] = SpcDriverSnapshot.Byte(Mode);
        header[4] = EnabledVoices;
        header[5] = VoicesToSetup;
        header[6] = ChannelIndex;
        header[7] = VoicesRemaining;
        header[8] = CurrentSoundIndex;
        header[9] = VoiceId;
        header[10] = SpcDriverSnapshot.Mark(Initialized);
        header[11] = VoiceIndex;
        SpcDriverSnapshot.AddBytes(state, header);
        InlineArray4<int> tail = default;
        tail[0] = ChannelVoiceBitsetPointer;
        tail[1] = ChannelVoiceMaskPointer;
        tail[2] = ChannelVoiceIndexPointer;
        tail[3] = CurrentPointer;
        SpcDriverSnapshot.AddWords(state, tail);
    }
}
