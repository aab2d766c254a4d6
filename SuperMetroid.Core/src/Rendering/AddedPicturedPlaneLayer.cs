/*
 * A display layer that draws one pictured plane. It can glow over another plane layer or over a
 * sprites layer, and it has a fixed vertical scroll and an optional horizontal scroll wave.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

public sealed partial record AddedPicturedPlaneLayer(
        PicturedPlane Plane,
        PicturedPlaneLayer? GlowsOver = null,
        SpritesLayer? GlowsOverSprites = null,
        int VerticalScroll = 0 ) :
    DisplayLayer
{
    /// <summary>The line as a vertical offset on the plane</summary>
    static int PlaneLine( int line )
    {
        return Offset16<PlanePixels>.Of( 0, line ).Y;
    }

    public PicturedPlaneLayer? GlowsOver { get; init; } = GlowsOver;

    public SpritesLayer? GlowsOverSprites { get; init; } = GlowsOverSprites;

    /// <summary>
    /// A null plane is rejected both at construction and when a `with` expression sets it.
    /// </summary>
    public PicturedPlane Plane { get; init => field = Ensure.NotNull( value, nameof( value ) ); } = Ensure.NotNull( Plane, nameof( Plane ) );

    /// <summary>
    /// There is no init accessor, so the scroll is set only from the constructor argument,
    /// converted by PlaneLine, and a `with` copy keeps it unchanged.
    /// </summary>
    public int VerticalScroll { get; } = PlaneLine( VerticalScroll );

    public ScrollWave? HorizontalWave { get; init; }
}
