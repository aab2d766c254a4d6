namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>D3D11 backend mirror of SuperMetroid.Backends.OpenGL.Pictures.Contracts.PictureInput.ForegroundBlends. Do not reorder or renumber.</summary>
internal enum D3D11BlendBehind : uint
{
    /// <summary>
    /// Numbering starts at 1, so zero names no member; the rest follow as 2 and 3.
    /// </summary>
    Overlay = 1,
    Background,
    BackgroundAndOverlay
}
