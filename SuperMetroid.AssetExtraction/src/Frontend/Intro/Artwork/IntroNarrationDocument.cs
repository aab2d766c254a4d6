/*
 * Describes a versioned set of intro narration pages keyed by string.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

[StateGraph]
public sealed partial record IntroNarrationDocument
{
    public required int Version { get; init; }

    /// <summary>
    /// Each key maps to one page holding its lines.
    /// </summary>
    public required Dictionary<string, IntroNarrationPage> Pages { get; init; }
}
