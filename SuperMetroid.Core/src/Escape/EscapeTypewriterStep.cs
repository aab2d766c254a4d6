using System.CodeDom.Compiler;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Escape;

/// <summary>One typewriter input captured by the escape sequence.</summary>
[StateGraph]
public abstract partial record EscapeTypewriterStep
{
    /// <summary>
    /// Private so only the records nested here can derive directly from this base, keeping the step
    /// kinds to those declared below.
    /// </summary>
    private EscapeTypewriterStep()
    {
    }

    /// <summary>Character input.</summary>
    public partial record Typed(EscapeTypewriterGlyph Glyph) : EscapeTypewriterStep;

    /// <summary>Typed input that also plays the typewriter click.</summary>
    public sealed partial record TypedWithClick(EscapeTypewriterGlyph Glyph) : Typed(Glyph);

    /// <summary>No typing request was consumed during this frame.</summary>
    [StateGraph(nameof(Instance))]
    public sealed partial record NothingTyped : EscapeTypewriterStep
    {
        /// <summary>
        /// Private so Instance is the only value of this step.
        /// </summary>
        private NothingTyped()
        {
        }

        internal static NothingTyped Instance { get; } = new();
    }

    /// <summary>Typing has completed.</summary>
    [StateGraph(nameof(Instance))]
    public sealed partial record Complete : EscapeTypewriterStep
    {
        /// <summary>
        /// Private so Instance is the only value of this step.
        /// </summary>
        private Complete()
        {
        }

        internal static Complete Instance { get; } = new();
    }
}
