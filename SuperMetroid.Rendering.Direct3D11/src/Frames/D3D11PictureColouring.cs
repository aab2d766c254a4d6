namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>
/// How a slot's colour math treats the plane. D3D11 backend mirror of
/// OpenGL.Composites.PictureColouring. Do not reorder or renumber.
/// </summary>
internal enum D3D11PictureColouring
{
    /// <summary>
    /// Values are 0 to 7 by position; that order is the contract with the mirrored enum.
    /// </summary>
    OwnShading,
    Room,
    WrittenOverRoom,
    DoorSourceRoom,
    Hud,
    FxOverlay,
    MessageBox,
    BossBody,
    /// <summary>
    /// A HUD outside gameplay carries its own shading, as any picture that names one.
    /// </summary>
    None = OwnShading,
    /// <summary>
    /// A HUD in gameplay takes its own group of gameplay's palette.
    /// </summary>
    OwnPalette = Hud,
}
