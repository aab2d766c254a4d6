using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The typed text and reveal animation of one narration page.
/// </summary>
internal sealed partial class IntroNarrationPage : IStateGraphNode
{
    /// <summary>
    /// Binds the page's text and starts its reveal.
    /// </summary>
    /// <param name="id">The durable source page selected by intro progress.</param>
    /// <param name="presentation">The source paragraphs and subtitle for this progression bind.</param>
    internal IntroNarrationPage(IntroNarrationPageId id, IntroNarrationPresentation presentation)
    {
        Id = id;
        // Characters must be compiled before the segments, which are sized from its length.
        Characters = Ensure.NotNull(presentation, nameof(presentation)).Compile(id);
        var animations = IntroNarrationTypingAnimations.Segments(id, Characters.Length);
        Typing = AnimationPlayer<IntroNarrationPageId, IntroNarrationTyping, IntroNarrationTypingCue>
            .StartingAfter(animations, IntroNarrationTypingAnimations.Typing(animations, id), updates: 1);
    }

    /// <summary>
    /// Gets the source page this narration describes.
    /// </summary>
    internal IntroNarrationPageId Id { get; }

    /// <summary>
    /// Gets the bound characters in source order.
    /// </summary>
    internal IntroNarrationCharacter[] Characters { get; private set; }

    /// <summary>
    /// Gets the one-character-at-a-time reveal.
    /// </summary>
    internal AnimationPlayer<IntroNarrationPageId, IntroNarrationTyping, IntroNarrationTypingCue> Typing { get; }

    /// <summary>
    /// Binds changed source text, resuming the saved reveal cursor when it still fits.
    /// </summary>
    /// <param name="presentation">The source paragraphs and subtitle selected by progress.</param>
    /// <exception cref="InvalidDataException">The saved cursor exceeds the rebound text.</exception>
    internal void Rebind(IntroNarrationPresentation presentation)
    {
        Characters = Ensure.NotNull(presentation, nameof(presentation)).Compile(Id);
        // The cursor still comes from the reveal bound to the old text, because Typing is rebound
        // only below. A cursor equal to the new length is allowed, so a fully revealed page stays
        // finished. A cursor of zero always fits, even empty text.
        if (TypedCharacters > Characters.Length)
            throw new InvalidDataException($"Saved narration cursor {TypedCharacters} exceeds the rebound {Id} narration.");
        var animations = IntroNarrationTypingAnimations.Segments(Id, Characters.Length);
        // Rebinding the existing player, rather than starting a new one as the constructor does,
        // keeps the saved reveal position.
        Typing.Rebind(animations, IntroNarrationTypingAnimations.Typing(animations, Id));
    }

    /// <summary>
    /// Gets the durable number of revealed characters; it is zero before the first revealed glyph.
    /// </summary>
    private int TypedCharacters => Typing.Shown?.Letters ?? 0;
}
