/*
 * Describes the outcomes of a message-box step as a closed set of records. Steps that carry no
 * data are shared singletons, and a closed box either has no answer or, through Answered, holds a
 * SaveChoice.
 */
using SuperMetroid.Core.Rooms;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Hud;

public abstract partial record MessageBoxStep : IStateGraphNode
{
    /// <summary>
    /// Private, so only the nested records can derive from MessageBoxStep.
    /// </summary>
    private MessageBoxStep() { }

    public sealed partial record NothingAsked : MessageBoxStep
    {
        private NothingAsked() { }

        internal static NothingAsked Instance { get; } = new();
    }
    public sealed partial record ChoiceMoved : MessageBoxStep
    {
        private ChoiceMoved() { }

        internal static ChoiceMoved Instance { get; } = new();
    }
    public sealed partial record SavingSoundStarted : MessageBoxStep
    {
        private SavingSoundStarted() { }

        internal static SavingSoundStarted Instance { get; } = new();
    }
    public partial record Closed : MessageBoxStep
    {
        /// <summary>
        /// Private protected lets Answered extend Closed; WithoutAnswer is the plain Closed
        /// instance.
        /// </summary>
        private protected Closed() { }

        internal static Closed WithoutAnswer { get; } = new();
    }
    public sealed partial record Answered(SaveChoice Choice) : Closed;
}
