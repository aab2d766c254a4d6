/*
 * Checks the Direct3D 11 recovery rules. They cover which HRESULTs count as device loss, and how
 * D3D11DeviceRecovery allows three recreations in a row until Submitted resets the count. They
 * also cover what a loss diagnostic records, and that the first captured fault is the one
 * rethrown.
 */
using SharpGen.Runtime;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Rendering.Direct3D11.Device;
using SuperMetroid.Rendering.Direct3D11.Frames;

namespace SuperMetroid.Tests.Rendering;

public class D3D11RecoveryPolicyTests
{
    /// <summary>
    /// Wraps a raw HRESULT in a SharpGenException so that its HResult property carries the code.
    /// </summary>
    private static Exception Failure(uint result) => new SharpGenException(new Result(result), "Present failed.", null);

    [Fact]
    public void OnlyARemovedOrResetDeviceIsLost()
    {
        // 0x887A0005 and 0x887A0007 are DXGI's device-removed and device-reset errors.
        Assert.True(D3D11RecoveryPolicy.IsDeviceLoss(Failure(0x887A0005).HResult));
        Assert.True(D3D11RecoveryPolicy.IsDeviceLoss(Failure(0x887A0007).HResult));
        // A hung device, a plain failure and the occluded status are not.
        Assert.False(D3D11RecoveryPolicy.IsDeviceLoss(unchecked((int)0x887A0006)));
        Assert.False(D3D11RecoveryPolicy.IsDeviceLoss(unchecked((int)0x80004005)));
        // 0x087A0001 has its severity bit clear, which makes it a success status.
        Assert.False(D3D11RecoveryPolicy.IsDeviceLoss(0x087A0001));
    }

    [Fact]
    public void AStartedBackendRecreatesThreeTimesInARowUntilASubmissionSucceeds()
    {
        var recovery = new D3D11DeviceRecovery();
        // Before the backend starts, even a removed device is not recreated. After it starts, a
        // failure that is not a loss is not recreated either.
        Assert.False(recovery.Recreates(Failure(0x887A0005), started: false));
        Assert.False(recovery.Recreates(Failure(0x80004005), started: true));

        // Three losses in a row are recreated, whether the device was removed or reset. The fourth
        // loss is refused.
        Assert.True(recovery.Recreates(Failure(0x887A0005), started: true));
        Assert.True(recovery.Recreates(Failure(0x887A0007), started: true));
        Assert.True(recovery.Recreates(Failure(0x887A0005), started: true));
        Assert.False(recovery.Recreates(Failure(0x887A0005), started: true));

        // A successful submission clears the count, so the next loss is recreated again.
        recovery.Submitted();
        Assert.True(recovery.Recreates(Failure(0x887A0005), started: true));
    }

    [Fact]
    public void OnlyADeviceLossGivesADiagnostic()
    {
        var target = new Extent16<DisplayPixels>(1280, 720);
        var frame = new RenderFrameIdentity(5, 2);
        // Every argument reaches the diagnostic unchanged, and the failure is reduced to its
        // HRESULT.
        var loss = D3D11DeviceRecovery.Loss(Failure(0x887A0007), unchecked((int)0x887A0020), "WARP", D3D11DeviceKind.Warp, target, frame);
        Assert.Equal(new D3D11DeviceLossDiagnostic(unchecked((int)0x887A0007), unchecked((int)0x887A0020), "WARP",
            D3D11DeviceKind.Warp, target, frame), loss);

        // A failure that is not a loss throws, and the message names the code in hex. Here the
        // frame is null.
        var error = Assert.Throws<ArgumentException>(() =>
            D3D11DeviceRecovery.Loss(Failure(0x80004005), 0, "WARP", D3D11DeviceKind.Warp, target, null));
        Assert.Contains("0x80004005", error.Message);
    }

    [Fact]
    public void TheFirstCapturedFaultIsRethrown()
    {
        var recovery = new D3D11DeviceRecovery();
        // With nothing captured, ThrowIfFaulted returns quietly.
        recovery.ThrowIfFaulted();
        var first = new InvalidOperationException("first");
        // A second Fault does not replace the first, and ThrowIfFaulted rethrows that same
        // instance.
        recovery.Fault(first);
        recovery.Fault(new InvalidOperationException("second"));
        Assert.Same(first, Assert.Throws<InvalidOperationException>(recovery.ThrowIfFaulted));
    }
}
