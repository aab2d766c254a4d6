namespace SuperMetroid.Core.Assets;

/// <summary>
/// The groups of gameplay pictures that are shaded together; a shading source shades one group
/// at a time.
/// </summary>
public enum GameplayPictures
{
    Room,
    WrittenOverRoom,
    DoorSourceRoom,
    Hud,
    FxOverlay,
    MessageBox,
    BossBody,
    EscapeTimer,
}
