using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Hud;

/// <summary>One image placed on the HUD, with the screen-pixel position of its top-left corner.</summary>
public readonly partial record struct PlacedHudImage(HudImage Image, Position16<ScreenPixels> Corner) : IStateGraphNode;

/// <summary>A <see cref="PlacedHudImage" /> turned into the sprite sheet frame that draws it, with the
/// <see cref="PictureShading" /> it is drawn with (<see langword="null" /> for none).</summary>
public readonly partial record struct PlacedHudPicture(SpriteSheetFrame Picture, Position16<ScreenPixels> Corner, PictureShading Shading = null) : IStateGraphNode;

/// <summary>The images shown on the HUD — a <see cref="PlacedHudImage" /> list, each corner inside
/// <see cref="Artwork.GameplayHudDefinitions.WidthPixels" /> × <see cref="Artwork.GameplayHudDefinitions.HeightPixels" />
/// (<see cref="Pictured" /> turns them into drawable frames).</summary>
public sealed partial class ShownHud : IStateGraphNode
{
    /// <summary>The shown-nothing HUD — no images at all.</summary>
    public static ShownHud Nothing { get; } = new(ImmutableArray<PlacedHudImage>.Empty);

    public ShownHud(ImmutableArray<PlacedHudImage> images)
    {
        // A default array would fail in the foreach below, so it is rejected up front; an empty
        // array is allowed, as Nothing shows.
        if (images.IsDefault)
            throw new ArgumentException("A shown HUD needs its placements.", nameof(images));
        foreach (var placed in images)
        {
            // Must come before the bounds check, whose message reads Image.FrameName.
            Ensure.NotNull(placed.Image, "placed.Image");
            // Only the corner is checked, against the upper edges: on the 256-pixel-wide HUD, X
            // 255 passes and X 256 throws.
            if (placed.Corner.X >= Artwork.GameplayHudDefinitions.WidthPixels
                || placed.Corner.Y >= Artwork.GameplayHudDefinitions.HeightPixels)
                throw new ArgumentException($"{placed.Image.FrameName} is placed outside the HUD.", nameof(images));
        }
        Images = images;
    }

    internal ImmutableArray<PlacedHudImage> Images { get; }

    /// <summary>
    /// The same placements with each image's frame taken from <paramref name="pictureOf" />, all shaded by
    /// <paramref name="shading" />.
    /// </summary>
    public PicturedHud Pictured(Func<HudImage, SpriteSheetFrame> pictureOf, PictureShading shading = null)
    {
        Ensure.NotNull(pictureOf, "pictureOf");
        // Calls pictureOf once per placement, in order, and gives every picture the same shading.
        return new PicturedHud([.. Images.Select(placed => new PlacedHudPicture(pictureOf(placed.Image), placed.Corner, shading))]);
    }

}
