using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// One message cell: the letter under the typewriter caret, or blank.
/// </summary>
internal readonly partial record struct IntroTextCell(char? Letter, IntroTextGlowStep Glow);
