/*
 * Pairs a song with its address, byte capacity and ordered instruction list.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

public sealed partial record AudioMusicTrackMetadata(MusicTrack Song,
                                             int Address,
                                             int ByteCapacity,
                                             IReadOnlyList<AudioMusicTrackInstructionMetadata> Instructions)
{
    /// <summary>
    /// Address goes through Ensure.BetweenInclusive over 0x0000–0xFFFF, a 16-bit range;
    /// ByteCapacity stays unchecked.
    /// </summary>
    public int Address { get; init; } = Ensure.BetweenInclusive(0x00, 0xFFFF, Address);
}
