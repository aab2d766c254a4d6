using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Hud;

/// <summary>
/// A collection of HUD pictures loaded from a HUD pictures sheet.
/// </summary>
[global::SuperMetroid.Core.StateGraph]
public sealed partial class HudPictures
{
    /// <summary>
    /// Filled lazily by PictureOf, with one entry per distinct HudImage value. Records compare by
    /// value, so equal images share one entry.
    /// </summary>
    private readonly Dictionary<HudImage, SpriteSheetFrame> pictures;

    /// <summary>
    /// Instantiates <see langword="this"/> HUD pictures.
    /// </summary>
    /// <param name="sheet">The original sprite sheet to cut from.</param>
    public HudPictures(SpriteSheet sheet)
    {
        pictures = new();
        Sheet = Ensure.NotNull(sheet);
    }

    /// <summary>
    /// Gets the original sprite sheet to cut from.
    /// </summary>
    public SpriteSheet Sheet { get; }

    /// <summary>
    /// Gets a picture from the specified <paramref name="image"/>.
    /// </summary>
    /// <param name="image">The <see cref="HudImage"/>.</param>
    /// <returns>A <see cref="SpriteSheetFrame"/> from the specified <paramref name="image"/>.</returns>
    public SpriteSheetFrame PictureOf(HudImage image)
    {
        Ensure.NotNull(image);

        // On a miss the frame is cut once and stored, and later calls return that same frame. If
        // Sheet.Frame throws, nothing is added and the next call tries again.
        if (!pictures.TryGetValue(image, out SpriteSheetFrame? picture))
            pictures.Add(image, picture = Sheet.Frame(image.FrameName));

        return picture;
    }

    /// <summary>
    /// Creates a graph of pictures from the specified <paramref name="hud"/> using the <paramref name="shading"/>.
    /// </summary>
    /// <param name="shading">The picture shading or <see langword="null"/> for default.</param>
    /// <param name="hud">The HUD to reference pictures to.</param>
    /// <returns>A new <see cref="PicturedHud"/>.</returns>
    public PicturedHud Pictured(ShownHud hud, PictureShading? shading = null) => Ensure.NotNull(hud).Pictured(PictureOf, shading);
}
