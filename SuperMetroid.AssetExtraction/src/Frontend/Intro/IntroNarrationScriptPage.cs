namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using global::System;
using global::System.Text;
using global::SuperMetroid.AssetExtraction;
using global::SuperMetroid.Core;
using global::SuperMetroid.Core.Frontend.Intro.Artwork;

/// <summary>
/// Represents the intro narration script page entity value.
/// </summary>

[StateGraph]
internal readonly partial record struct IntroNarrationScriptPage(
    IntroNarrationPageId Id,
    int InstructionPointer,
    int BeginOpcode,
    int FinishOpcode,
    bool EndsWithBlinkingCaret = false);
