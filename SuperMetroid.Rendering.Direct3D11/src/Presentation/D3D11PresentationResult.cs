namespace SuperMetroid.Rendering.Direct3D11.Presentation;

/// <summary>
/// Outcome of an attempted present. A successful present proves only that DXGI accepted the
/// request.
/// </summary>
public enum D3D11PresentationResult
{
    /// <summary>
    /// Values are 0 to 2 by position, so default(D3D11PresentationResult) is Presented.
    /// </summary>
    Presented,
    Occluded,
    StaleGeneration,
}
