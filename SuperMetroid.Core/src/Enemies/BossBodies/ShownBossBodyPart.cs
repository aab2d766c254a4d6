using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// One picture this body places this frame. Anchor is where the picture's own top-left is laid, in RoomPixels.
/// </summary>
/// <remarks>
/// The hidden picture names the pixels left out when the picture is drawn, or is left unset on every part that hides none.
/// </remarks>
public sealed partial record ShownBossBodyPart(SpriteSheetFrame Picture, Offset16<RoomPixels> Anchor, Extent16<ImagePixels> Size, BossBodyDepth Depth, HiddenPicturePixels? Hidden = null) : IStateGraphNode
{
    [StateGraph]
    public SpriteSheetFrame Picture { get; init; } = Picture;

    [StateGraph]
    public Offset16<RoomPixels> Anchor { get; init; } = Anchor;

    /// <summary>
    /// Size is counted in the picture's own pixels, unlike Anchor, which is counted in room pixels.
    /// </summary>
    [StateGraph]
    public Extent16<ImagePixels> Size { get; init; } = Size;

    [StateGraph]
    public BossBodyDepth Depth { get; init; } = Depth;

    /// <summary>
    /// This is null by default, so parts built without the last argument hide nothing.
    /// </summary>
    [StateGraph]
    public HiddenPicturePixels? Hidden { get; init; } = Hidden;
}
