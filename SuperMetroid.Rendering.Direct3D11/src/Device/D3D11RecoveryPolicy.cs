namespace SuperMetroid.Rendering.Direct3D11.Device;

/// <summary>The kind of device a backend runs on: a hardware adapter or WARP.</summary>
public enum D3D11DeviceKind
{
    Hardware,
    Warp,
}

/// <summary>
/// The transient DXGI failures D3D11 reports for a removed or reset device.
/// </summary>
internal enum DxgiDeviceLoss
{
    /// <summary>DXGI_ERROR_DEVICE_REMOVED.</summary>
    DeviceRemoved = unchecked((int)0x887A0005),
    /// <summary>DXGI_ERROR_DEVICE_RESET.</summary>
    DeviceReset = unchecked((int)0x887A0007),
}

/// <summary>
/// Which device failures are recoverable and how many times in a row a backend recreates the
/// hardware device. Only a removed or reset device counts as device loss.
/// </summary>
internal static class D3D11RecoveryPolicy
{
    /// <summary>Consecutive recreations a backend supervises.</summary>
    internal const int MaximumConsecutiveRecreations = 3;

    /// <summary>Whether <paramref name="result"/> is a code device removal or reset produces.</summary>
    internal static bool IsDeviceLoss(int result) =>
        Enum.IsDefined((DxgiDeviceLoss)result);

    /// <summary>
    /// Whether a backend that reached a supervision place with <paramref name="error"/> may
    /// recreate the hardware device; counts consecutive losses when it may.
    /// </summary>
    internal static bool Recreates(Exception error, bool started, ref int consecutiveLosses)
    {
        // A failure before the backend started never recreates and leaves the counter untouched.
        if (!started || !IsDeviceLoss(error.HResult))
        {
            return false;
        }

        // Post-increment compares the old count: counts 0, 1 and 2 recreate, the fourth loss
        // returns false, and the counter keeps growing.
        return consecutiveLosses++ < MaximumConsecutiveRecreations;
    }
}
