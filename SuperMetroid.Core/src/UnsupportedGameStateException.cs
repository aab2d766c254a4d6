/*
 * An InvalidOperationException that also carries a BehaviorIdentity string, stored as given with
 * no null check; the state graph registers only the type's name, not a node.
 */
namespace SuperMetroid.Core;

public sealed partial class UnsupportedGameStateException : InvalidOperationException
{
    public string BehaviorIdentity { get; }

    public UnsupportedGameStateException(
        string behaviorIdentity,
        string message,
        Exception? innerException = null)
        : base(message, innerException)
    {
        BehaviorIdentity = behaviorIdentity;
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(UnsupportedGameStateException))) { return; }

        __registry.Name(typeof(UnsupportedGameStateException), new StateGraphName("SuperMetroid.Core.UnsupportedGameStateException"));
    }
}
