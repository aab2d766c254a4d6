namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A picture resolved to the frame its sequencer selects, its corner already folded into the plane by the collider's
/// offset.
/// </summary>
/// <param name="Picture">The resolved frame the collider selected.</param>
/// <param name="Corner">
/// The plane-absolute corner at which its screen-left, screen-top pixel is drawn: the frame's anchor placed at the
/// collider's position.
/// </param>
/// <param name="Shading">How this instance is shaded: one line's ramp, or a line apiece.</param>
public readonly partial record struct PlacedPlanePicture(
    Assets.SpriteSheetFrame Picture, Spatial.Offset16<Spatial.PlanePixels> Corner, Assets.PictureShading Shading)
{
    /// <summary>
    /// The placement that draws <paramref name="picture"/> with its anchor at <paramref name="origin"/> in the plane.
    /// </summary>
    /// <remarks>
    /// Its <see cref="Corner"/> is the arithmetic difference of the anchor pixel and the picture's origin.
    /// </remarks>
    public static PlacedPlanePicture WithOriginAt(
        Assets.SpriteSheetFrame picture, Spatial.Position16<Spatial.PlanePixels> origin, Assets.PictureShading shading)
    {
        // The null check runs before picture.Origin is read below, so a null frame fails here by
        // name instead of as a null dereference.
        Ensure.NotNull(picture, nameof(picture));
        // Shading is not read here; the check keeps a null out of the struct, whose positional
        // constructor does not check it.
        Ensure.NotNull(shading, nameof(shading));
        // Anchor (100, 50) with frame origin (8, 16) gives corner (92, 34), so the origin pixel
        // lands on the anchor.
        return new PlacedPlanePicture(
            picture,
            Spatial.Offset16<Spatial.PlanePixels>.Of(origin.X - picture.Origin.X, origin.Y - picture.Origin.Y),
            shading);
    }
}
