/*
 * Escape typewriter text is held as messages made of lines, each line with a start position in
 * plane pixels. The presentation copies the Ceres and Zebes messages out of the dictionary once
 * and throws if either is missing, so later changes to the dictionary don't reach it.
 */
#nullable enable

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Escape.Artwork;

public sealed partial record EscapeTypewriterLine(Position16<PlanePixels> Start, string Text);

public enum EscapeTypewriterMessageId
{
    Ceres,
    Zebes,
    /// <summary>
    /// This has the same value as Ceres, so Get returns the Ceres message for it.
    /// </summary>
    CeresIntro = Ceres,
}

public sealed partial record EscapeTypewriterMessage(
    EscapeTypewriterMessageId Id,
    IReadOnlyList<EscapeTypewriterLine> Lines);

/// <summary>The two escape messages, one per id.</summary>
public sealed partial class EscapeTypewriterPresentation
{
    private readonly EscapeTypewriterMessage ceres;
    private readonly EscapeTypewriterMessage zebes;

    internal EscapeTypewriterPresentation(Dictionary<EscapeTypewriterMessageId, EscapeTypewriterMessage> messages)
    {
        ceres = messages[EscapeTypewriterMessageId.Ceres];
        zebes = messages[EscapeTypewriterMessageId.Zebes];
    }

    /// <summary>
    /// Any id other than Ceres, including an undefined value, gets the Zebes message.
    /// </summary>
    public EscapeTypewriterMessage Get(EscapeTypewriterMessageId id)
        => id == EscapeTypewriterMessageId.Ceres ? ceres : zebes;
}
