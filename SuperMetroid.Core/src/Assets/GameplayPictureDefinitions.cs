/*
 * Lists the gameplay pictures counted as backgrounds, and the wider set a background-sparing fade
 * leaves untouched, which also holds the escape timer.
 */
namespace SuperMetroid.Core.Assets;

internal static partial class GameplayPictureDefinitions
{
    internal static readonly GameplayPictures[] Backgrounds =
    [
        GameplayPictures.Room,
        GameplayPictures.WrittenOverRoom,
        GameplayPictures.DoorSourceRoom,
        GameplayPictures.Hud,
        GameplayPictures.FxOverlay,
        GameplayPictures.BossBody
    ];

    internal static readonly GameplayPictures[] SparedByBackgroundSparingFade =
        [.. Backgrounds, GameplayPictures.EscapeTimer];
}
