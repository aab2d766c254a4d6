/*
 * Gives each of six music instruction kinds a lowercase text key, built once into a single static
 * InstalledKeys instance.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal static partial class AudioMusicInstructionKindKeys
{
    /// <summary>
    /// A kind missing from this dictionary, such as any enum value added later, has no key here.
    /// </summary>
    internal static InstalledKeys<AudioMusicInstructionKind> Installed { get; } = new(
        new Dictionary<AudioMusicInstructionKind, string>
        {
            [AudioMusicInstructionKind.End] = "end",
            [AudioMusicInstructionKind.Note] = "note",
            [AudioMusicInstructionKind.Tie] = "tie",
            [AudioMusicInstructionKind.Rest] = "rest",
            [AudioMusicInstructionKind.Percussion] = "percussion",
            [AudioMusicInstructionKind.Effect] = "effect"
        });
}
