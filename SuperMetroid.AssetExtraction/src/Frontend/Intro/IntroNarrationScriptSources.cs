namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using global::System.Collections.Generic;
using global::SuperMetroid.Core;

/// <summary>
/// Represents the intro narration script sources value.
/// </summary>

[StateGraph]
internal static partial class IntroNarrationScriptSources {

    /// <summary>
    /// Gets the intro narration script pages.
    /// </summary>

    internal static IEnumerable<IntroNarrationScriptPage> Pages => IntroNarrationScriptDefinitions.Pages;
}
