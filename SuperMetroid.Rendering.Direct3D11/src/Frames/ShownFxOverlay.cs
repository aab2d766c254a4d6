using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>
/// An effect overlay the frame showed: its artwork and whether its surface moved with the
/// camera.
/// </summary>
internal readonly record struct ShownFxOverlay(RoomEffectArtwork Artwork, bool ShowsSurface)
{
    /// <summary>The overlay a frame's effect picture names; <see langword="null"/> when it names none.</summary>
    internal static ShownFxOverlay? Of(OverlayPicture? picture) => picture switch
    {
        null => null,
        LiquidOverlay liquid => new(liquid.Artwork, liquid.ShowsSurface),
        AtmosphereOverlay atmosphere => new(atmosphere.Artwork, ShowsSurface: false),
        _ => throw new ArgumentOutOfRangeException(nameof(picture), picture, "Undefined effect overlay picture."),
    };

    /// <summary>The vertical scroll an effect picture carries.</summary>
    internal static LineScroll VerticalScroll(OverlayPicture? picture) => picture switch
    {
        null => ScrollBands.Uniform(0),
        // The surface moves with the camera by the very amount the body moves against it: the
        // body takes a picture-space top, the surface a screen scroll of its negation.
        LiquidOverlay liquid => ScrollBands.Uniform(-liquid.SurfaceTopLine),
        AtmosphereOverlay atmosphere => atmosphere.Vertical,
        _ => throw new ArgumentOutOfRangeException(nameof(picture), picture, "Undefined effect overlay picture."),
    };
}
