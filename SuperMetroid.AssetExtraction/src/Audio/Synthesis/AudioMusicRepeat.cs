/*
 * Repeat instruction serialized under "repeat"; Target passes through Ensure.AtLeastZero, Count is
 * stored unchecked.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

public sealed partial record AudioMusicRepeat(int Count, int Target) : AudioMusicTrackInstructionMetadata
{
    public int Target { get; init; } = Ensure.AtLeastZero(Target);
}
