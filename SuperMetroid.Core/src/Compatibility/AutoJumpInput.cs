namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The one-frame input an auto-jump ledge keeps for its shot handling beside the corridor, which
/// mistakes the jump-only press for a shot and declines to stand: installed while the ledge's
/// jump is imminent, replaced by the next install, and taken back if the ledge's step leads the
/// corridor's floor place instead.
/// </summary>
public sealed partial class AutoJumpInput
{
    public bool IsInstalled { get; private set; }

    internal void Install() => IsInstalled = true;

    /// <summary>
    /// Taking an install back leaves the same state as Take, without reporting whether it was
    /// installed.
    /// </summary>
    internal void Reinstate() => IsInstalled = false;

    /// <summary>Reads and clears it: a bit is consumed or taken back, never left over.</summary>
    internal bool Take()
    {
        // Read before clearing, so an install is seen exactly once; a second Take returns false.
        var installed = IsInstalled;

        IsInstalled = false;

        return installed;
    }
}
