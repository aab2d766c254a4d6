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
}
