/*
 * Holds the three room places that make up the gunship and the entrance pad's animation state. It
 * recolours all three places together when a glow frame is shown.
 */
namespace SuperMetroid.Core.Enemies.Gunship;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;

internal sealed partial record GunshipPieces : IGlowingEnemy
{
    internal GunshipPieces(
        RoomEnemyPlace top,
        RoomEnemyPlace bottom,
        RoomEnemyPlace entrancePad,
        GunshipPieceState entrancePadPiece)
    {
        Top = top;
        Bottom = bottom;
        EntrancePad = entrancePad;
        EntrancePadPiece = entrancePadPiece;
    }

    internal RoomEnemyPlace Top { get; }
    internal RoomEnemyPlace Bottom { get; }
    internal RoomEnemyPlace EntrancePad { get; }
    internal GunshipPieceState EntrancePadPiece { get; }
    /// <summary>
    /// Yields in the fixed order top, bottom, entrance pad, and is re-evaluated on each
    /// enumeration.
    /// </summary>
    internal IEnumerable<RoomEnemyPlace> All
    {
        get
        {
            yield return Top;
            yield return Bottom;
            yield return EntrancePad;
        }
    }

    /// <summary>
    /// Builds one shading from the gunship glow colours for this frame and assigns that same value
    /// to every part, so all three show the same colours.
    /// </summary>
    public void ShowGlow(ColourEffectFrame frame)
    {
        var shading = PictureShading.Shaded(ColourEffectShades.Of(
            ColourEffectColours.GunshipGlow,
            frame));
        foreach (var part in All)
        {
            part.Shading = shading;
        }
    }
}

internal sealed partial class GunshipPieceState(
    AnimationPlayback<GunshipSegment> playback)
{
    /// <summary>
    /// Settable, so the entrance pad's playback can be swapped after construction.
    /// </summary>
    internal AnimationPlayback<GunshipSegment> Playback { get; set; } = playback;
}
