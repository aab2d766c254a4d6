using System.Runtime.ExceptionServices;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Rendering.Direct3D11.Frames;

namespace SuperMetroid.Rendering.Direct3D11.Device;

/// <summary>
/// Device-loss supervision for the boot device: the single definition of device loss, the
/// recovery counter, the submit-success reset of the consecutive-recreation count, and the
/// captured fault a foreground thread rethrows synchronously.
/// </summary>
internal sealed class D3D11DeviceRecovery
{
    /// <summary>
    /// Losses since the last successful submission; the policy increments it through the ref and
    /// compares the old value against the limit.
    /// </summary>
    private int consecutiveLosses;
    /// <summary>
    /// A 64-bit counter, so it is read with Interlocked.Read to avoid a torn read on 32-bit
    /// platforms.
    /// </summary>
    private long recoveries;
    /// <summary>
    /// Set at most once, by CompareExchange against null; later faults are dropped.
    /// </summary>
    private ExceptionDispatchInfo? fault;

    /// <summary>Device recoveries completed since boot.</summary>
    internal long Recoveries => Interlocked.Read(in recoveries);

    /// <summary>
    /// The diagnostic a submission or present attempt surfaces on device loss; throws when the
    /// failure is no device loss.
    /// </summary>
    internal static D3D11DeviceLossDiagnostic Loss(
        Exception error,
        int removalReason,
        string adapter,
        D3D11DeviceKind backend,
        Extent16<DisplayPixels> target,
        RenderFrameIdentity? frame)
    {
        // Only a removed or reset device yields a diagnostic; any other failure is a caller error.
        if (!D3D11RecoveryPolicy.IsDeviceLoss(error.HResult))
        {
            // The HRESULT prints as its eight unsigned hex digits in invariant culture, even when
            // negative.
            throw new ArgumentException(FormattableString.Invariant($"Failure 0x{error.HResult:X8} is no device loss."), nameof(error));
        }

        return new D3D11DeviceLossDiagnostic(error.HResult, removalReason, adapter, backend, target, frame);
    }

    /// <summary>Whether <paramref name="error"/> reaching a place that may recreate recreates.</summary>
    internal bool Recreates(Exception error, bool started) =>
        D3D11RecoveryPolicy.Recreates(error, started, ref consecutiveLosses);

    /// <summary>A recovery completed.</summary>
    internal void Recovered() => Interlocked.Increment(ref recoveries);

    /// <summary>A submission succeeded; the consecutive-loss count starts over.</summary>
    internal void Submitted() => consecutiveLosses = 0;

    /// <summary>The first captured fault wins; <see cref="ThrowIfFaulted"/> rethrows it.</summary>
    internal void Fault(Exception error) => Interlocked.CompareExchange(ref fault, ExceptionDispatchInfo.Capture(error), null);

    /// <summary>A foreground submission rethrows the fault captured on the backend thread.</summary>
    internal void ThrowIfFaulted() => Volatile.Read(in fault)?.Throw();
}
