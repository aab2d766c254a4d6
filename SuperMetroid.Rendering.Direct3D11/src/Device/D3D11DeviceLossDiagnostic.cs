using SuperMetroid.Core.Spatial;
using SuperMetroid.Rendering.Direct3D11.Frames;

namespace SuperMetroid.Rendering.Direct3D11.Device;

/// <summary>
/// What a submission or present attempt reports when the device was removed or reset: the failing
/// HRESULT, the device's removal reason, the adapter and backend it ran on, the target it drew to
/// and the frame it was drawing, if any.
/// </summary>
public sealed record D3D11DeviceLossDiagnostic(
    int HResult,
    int RemovalReason,
    string Adapter,
    D3D11DeviceKind Backend,
    Extent16<DisplayPixels> Target,
    RenderFrameIdentity? Frame);
