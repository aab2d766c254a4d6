/*
 * Pairs a sprite sheet with the way its colours are chosen and an optional shading.
 * GameplayGroupOf maps each gameplay colouring to its matching gameplay picture group. OwnShading
 * has no group, so it gives null.
 */
using System.IO;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

internal readonly record struct D3D11ColourSlot(SpriteImage Sheet, D3D11PictureColouring Colouring, PictureShading Shading = null)
{
    /// <summary>
    /// Any colouring value not listed here throws InvalidDataException rather than falling back to
    /// a group.
    /// </summary>
    internal static GameplayPictures? GameplayGroupOf(D3D11PictureColouring colouring) => colouring switch
    {
        D3D11PictureColouring.OwnShading => null,
        D3D11PictureColouring.Room => GameplayPictures.Room,
        D3D11PictureColouring.WrittenOverRoom => GameplayPictures.WrittenOverRoom,
        D3D11PictureColouring.DoorSourceRoom => GameplayPictures.DoorSourceRoom,
        D3D11PictureColouring.Hud => GameplayPictures.Hud,
        D3D11PictureColouring.FxOverlay => GameplayPictures.FxOverlay,
        D3D11PictureColouring.MessageBox => GameplayPictures.MessageBox,
        D3D11PictureColouring.BossBody => GameplayPictures.BossBody,
        _ => throw new InvalidDataException($"Unknown picture colouring {colouring}."),
    };
}
