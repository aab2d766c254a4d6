namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>
/// One tilemap's operation, applied to the backdrop in the recipe's order. D3D11 backend mirror
/// of OpenGL.Pictures.Contracts.TileOperation. Do not reorder or renumber.
/// </summary>
internal enum D3D11TileOperation : uint
{
    Backdrop,
    Layer,
    /// <summary>
    /// Explicit values keep the mirror's gaps: 2, 5 and 13 name no operation.
    /// </summary>
    Brightness = 3,
    AddColour,
    InsertSprites = 6,
    Floor,
    LineColourAdd,
    AddLayer,
    SubtractLayer,
    AddLayerBehind,
    MessageText,
    /// <summary>
    /// 14 rather than the 13 that would follow MessageText at 12.
    /// </summary>
    XrayRoom = 14,
}
