namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>D3D11 backend mirror of SuperMetroid.Backends.OpenGL.Pictures.Contracts.PictureSource. Do not reorder or renumber.</summary>
internal enum D3D11RoomSource : uint
{
    None,
    Foreground,
    Background,
    Sky,
    FxOverlay,
    /// <summary>
    /// The explicit 6 leaves 5 unused; the members after it run 7 to 12.
    /// </summary>
    BossBody = 6,
    XrayReveal,
    LibraryBackground,
    Nothing,
    Hud,
    PicturedPlane,
    PictureGrid,
}
