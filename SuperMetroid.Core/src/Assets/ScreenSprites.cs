using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Assets;

/// <summary>
/// Backend-drawable image sprites for a full-screen scene, built per frame. Build it
/// between your own <c>BeginFrame</c>/<c>FinishFrame</c>, then read <see cref="Draws"/> for the
/// backend to draw.
/// </summary>
public sealed partial class ScreenSprites
{
    readonly List<PlacedPicture> placed = new();
    PlacedPicture[] finished = Array.Empty<PlacedPicture>();
    ImageSpriteDraw[]? draws;

    /// <summary>This frame's image draws (valid between <see cref="FinishFrame"/> and the next
    /// <see cref="BeginFrame"/>).</summary>
    public ImmutableArray<ImageSpriteDraw> Draws => ImmutableCollectionsMarshal.AsImmutableArray(draws ??= FinishedDraws());

    /// <summary>
    /// Clears only the pictures being built; the previous frame's snapshot and draws stay readable
    /// until FinishFrame.
    /// </summary>
    public void BeginFrame() => placed.Clear();

    public void FinishFrame()
    {
        finished = placed.ToArray(); // snapshot, so a later build never reaches a frozen frame
        draws = null;                // lazy render, on the first read
    }

    public void AddImage(SpriteSheetFrame frame, Offset16<ScreenPixels> place, PictureShading shading)
    {
        Ensure.NotNull(frame);
        Ensure.NotNull(shading);
        // Empty frames are dropped here, so they never produce a draw.
        if (frame.IsEmpty)
            return;

        placed.Add(new PlacedPicture(place, frame, shading));
    }

    ImageSpriteDraw[] FinishedDraws()
    {
        var result = new ImageSpriteDraw[finished.Length];
        // One draw per finished picture, in the order AddImage placed them.
        for (var i = 0; i < finished.Length; i++)
            result[i] = Draw(finished[i]);
        return result;
    }

    /// <summary>
    /// Every draw is tagged as a frontend screen source and never mirrored.
    /// </summary>
    static ImageSpriteDraw Draw(PlacedPicture placed) => new(
        new SpriteSource(SpriteSourceKind.FrontendScreen),
        placed.Image,
        placed.Place,
        SpriteMirror.None)
    { Shading = placed.Shading };

    readonly partial record struct PlacedPicture(
        Offset16<ScreenPixels> Place,
        SpriteSheetFrame Image,
        PictureShading Shading);
}
