/*
 * One narration page, given as an ordered array of lines.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

[StateGraph]
public sealed partial record IntroNarrationPage
{
    /// <summary>
    /// Being required, every page must be built with this array set.
    /// </summary>
    public required IntroNarrationLine[] Lines { get; init; }
}
