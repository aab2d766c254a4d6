using System.IO;
using System.Linq;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx.Artwork;

/// <summary>
/// A room effect's liquid: the <see cref="Surface"/> strip and the <see cref="Body"/> that fills its banks.
/// <para>
/// <see cref="LiquidArtwork"/> describes both pictures and leaves the drawing to a presenter.
/// </para>
/// </summary>
public sealed partial record LiquidArtwork : RoomEffectArtwork
{
    /// <summary>
    /// The liquid's surface strip, in the picture named by <see cref="RoomEffectPictures.SurfaceName"/>.
    /// </summary>
    public LayeredPicture Surface { get; }

    /// <summary>
    /// The liquid's body, in the picture named by <see cref="RoomEffectPictures.BodyName"/>.
    /// </summary>
    public LayeredPicture Body { get; }

    /// <summary>
    /// The size, in pixels, of <see cref="Surface"/>'s every frame — <em>both</em> its parts.
    /// </summary>
    public Extent16<ImagePixels> SurfaceSize { get; }

    /// <summary>The size, in pixels, of <see cref="Body"/>'s every frame — both parts likewise.</summary>
    public Extent16<ImagePixels> BodySize { get; }

    /// <summary>
    /// The origin row of <see cref="Surface"/>'s first part; where the surface has both parts, the
    /// two share their origin.
    /// </summary>
    public int SurfaceRow { get; }

    /// <summary>
    /// Takes one room's surface and body pictures.
    /// </summary>
    /// <param name="surface">The room's picture of <see cref="RoomEffectPictures.SurfaceName"/>.</param>
    /// <param name="body">The room's picture of <see cref="RoomEffectPictures.BodyName"/>.</param>
    public LiquidArtwork(LayeredPicture surface, LayeredPicture body)
    {
        Surface = Ensure.NotNull(surface);
        Body = Ensure.NotNull(body);

        // Checked before anything reads the parts: an empty strip would make Parts.First() below
        // throw InvalidOperationException instead of this InvalidDataException.
        if (!surface.ShowsSomething(out var size))
        {
            throw new InvalidDataException(
                "A liquid's surface strip installs neither of its parts.");
        }

        // The body is held to the same rule on its own, so a surface that shows something does not
        // excuse an empty body.
        if (!body.ShowsSomething(out var bodySize))
        {
            throw new InvalidDataException(
                "A liquid's body installs neither of its parts.");
        }

        // A surface's two parts must share their origin.
        if (surface.Behind is { } behind
            && surface.InFront is { } inFront
            && behind.Origin != inFront.Origin)
        {
            // Reached only when both Behind and InFront are present. A surface with one part skips
            // the comparison, and SurfaceRow then reads that part's origin.
            throw new InvalidDataException(
                "A liquid's surface strip places its surface differently in its two parts.");
        }

        // The sizes come from the ShowsSomething calls above rather than being measured again.
        SurfaceSize = size;
        BodySize = bodySize;

        // `surface.ShowsSomething` proved the strip non-empty just above.
        SurfaceRow = surface.Parts.First().Origin.Y;
    }
}
