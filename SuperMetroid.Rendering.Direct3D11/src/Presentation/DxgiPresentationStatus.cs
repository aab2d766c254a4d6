namespace SuperMetroid.Rendering.Direct3D11.Presentation;

/// <summary>
/// DXGI status codes a render target reports as the Present HRESULT.
/// </summary>
internal enum DxgiPresentationStatus
{
    /// <summary>
    /// The high bit is clear, so this is a success HRESULT rather than a failure.
    /// </summary>
    Occluded = 0x087A0001,
}
