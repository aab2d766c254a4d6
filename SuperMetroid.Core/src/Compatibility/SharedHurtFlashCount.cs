using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The frame counter the hurt flash shares. Zero means idle.
/// SuperMetroid/constants/Misc.asm:100-104
/// </summary>
public sealed partial class SharedHurtFlashCount : IStateGraphNode
{
    /// <summary>
    /// The current flash frame; zero while idle.
    /// </summary>
    public int Count
    {
        get;
        // Negative values throw, so HoldAt cannot push the counter below idle. Zero is allowed and
        // means idle.
        private set => field = Ensure.AtLeastZero(value);
    }

    /// <summary>
    /// Whether no flash is running.
    /// </summary>
    public bool IsIdle => Count == 0;

    /// <summary>
    /// Starts the flash at its first frame.
    /// </summary>
    public void Start() => Count = 1;

    /// <summary>
    /// Holds the flash at the given frame.
    /// SuperMetroid/compatibility/speedbooster-known-lag.asm:118-123
    /// </summary>
    public void HoldAt(int count) => Count = count;

    /// <summary>
    /// Stops the flash, returning it to idle.
    /// </summary>
    public void Clear() => Count = 0;

    /// <summary>
    /// Counts one flash frame up and reports the new position.
    /// </summary>
    public int Advance()
    {
        // Advancing from idle gives 1, the same as Start. At int.MaxValue the sum wraps negative
        // and the setter rejects it.
        var count = Count + 1;
        Count = count;
        return count;
    }
}
