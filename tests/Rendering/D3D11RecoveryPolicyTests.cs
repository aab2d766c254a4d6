using SharpGen.Runtime;
using SuperMetroid.Rendering.Direct3D11.Device;

namespace SuperMetroid.Tests.Rendering;

public class D3D11RecoveryPolicyTests
{
    private static Exception Failure(uint result) => new SharpGenException(new Result(result), "Present failed.", null);

    [Fact]
    public void OnlyARemovedOrResetDeviceIsLost()
    {
        Assert.True(D3D11RecoveryPolicy.IsDeviceLoss(Failure(0x887A0005).HResult));
        Assert.True(D3D11RecoveryPolicy.IsDeviceLoss(Failure(0x887A0007).HResult));
        // A hung device, a plain failure and the occluded status are not.
        Assert.False(D3D11RecoveryPolicy.IsDeviceLoss(unchecked((int)0x887A0006)));
        Assert.False(D3D11RecoveryPolicy.IsDeviceLoss(unchecked((int)0x80004005)));
        Assert.False(D3D11RecoveryPolicy.IsDeviceLoss(0x087A0001));
    }

    [Fact]
    public void AStartedBackendRecreatesThreeTimesInARow()
    {
        int losses = 0;
        Assert.False(D3D11RecoveryPolicy.Recreates(Failure(0x887A0005), started: false, ref losses));
        Assert.False(D3D11RecoveryPolicy.Recreates(Failure(0x80004005), started: true, ref losses));
        Assert.Equal(0, losses);

        Assert.True(D3D11RecoveryPolicy.Recreates(Failure(0x887A0005), started: true, ref losses));
        Assert.True(D3D11RecoveryPolicy.Recreates(Failure(0x887A0007), started: true, ref losses));
        Assert.True(D3D11RecoveryPolicy.Recreates(Failure(0x887A0005), started: true, ref losses));
        Assert.False(D3D11RecoveryPolicy.Recreates(Failure(0x887A0005), started: true, ref losses));
        Assert.Equal(4, losses);
    }
}
