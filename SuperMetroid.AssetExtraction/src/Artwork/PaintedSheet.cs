namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid;
using SuperMetroid.Core;

/// <summary>
/// A sprite sheet whose layout has been painted onto a cleared canvas, with
/// the picture of each of its frames cut from the painted planes.
/// </summary>
internal sealed partial class PaintedSheet: IStateGraphNode {
    PaintedSheet(SpriteSheetDocument document, Dictionary<string, SheetPicture> frames) {
        this.Document = document;
        this.Frames   = frames;
    }

    /// <summary>The document the layout painted.</summary>
    internal SpriteSheetDocument Document { get; }

    /// <summary>
    /// Each frame's picture, keyed by the frame's name; frames that share one
    /// frame document share one picture.
    /// </summary>
    internal Dictionary<string, SheetPicture> Frames { get; }

    /// <summary>
    /// Paints <paramref name="layout"/> onto <paramref name="canvas"/>, cleared
    /// to the layout's size, and cuts every frame's picture from the result.
    /// </summary>
    internal static PaintedSheet Paint(SpriteSheetLayout layout, SpriteSheetCanvas canvas) {
        Ensure.NotNull(layout);
        Ensure.NotNull(canvas);

        // The layout paints into these same cleared planes, and every picture below is cut from
        // them afterwards. Painting must finish before any cut.
        var planes   = canvas.Cleared(layout.Size);
        var document = layout.Paint(planes);
        // Keyed by reference, so only frames pointing at the same frame document object share a
        // picture. Two distinct documents with equal content are cut separately.
        var pictures = new Dictionary<SpriteSheetFrameDocument, SheetPicture>(ReferenceEqualityComparer.Instance);
        var frames   = new Dictionary<string, SheetPicture>(StringComparer.Ordinal);
        foreach (var (name, frame) in document.Frames) {
            if (!pictures.TryGetValue(frame, out var picture)) {
                pictures.Add(frame, picture = SheetPicture.Cut(planes, frame));
            }
            // Names compare ordinally, so names differing only in case are separate frames. A
            // repeated name makes Add throw.
            frames.Add(name, picture);
        }

        return new(document, frames);
    }
}
