namespace SuperMetroid.Core.Escape.Artwork;

using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

/// <summary>
/// The reveal's stepping constants: how many frames every character after the
/// first waits, how far the next glyph advances, and which sound a stepped
/// character plays.
/// </summary>
public static partial class EscapeTypewriterDefinitions
{
    /// <summary>An ordinary character appears this many frames after the one
    /// before it.</summary>
    public const int CharacterDelayFrames = 2;

    /// <summary>Characters the banner's first load draws without waiting: one.</summary>
    internal const int UndelayedOpeningCharacters = 1;

    /// <summary>The distance, in pixels, the typewriter rig advances its
    /// cursor for one printed glyph — and for every blank header cell.</summary>
    public const int GlyphAdvance = 8;

    /// <summary>The Zebes typewriter's sound.</summary>
    public static readonly SoundEffectId ZebesClick = (SoundEffectId)RoomSound.Typewriter;

    /// <summary>The Ceres typewriter's sound — the same sound as the Zebes
    /// typewriter's.</summary>
    public static readonly SoundEffectId CeresClick = (SoundEffectId)RoomSound.Typewriter;

    /// <summary>
    /// Built from CharacterDelayFrames, so changing the character delay changes the click's cadence
    /// along with it.
    /// </summary>
    internal static readonly UpdateCadence GlyphClick =
        new(CharacterDelayFrames, 0);
}
