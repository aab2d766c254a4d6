using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Assembles the death-explosion artwork
/// into one sprite sheet: every explosion frame in both facings,
/// with one palette row given the explosion hues.
/// </summary>
internal static partial class SamusDeathSheetComposer
{
    // The explosion frame names, for each facing.
    internal static IEnumerable<string> Frames =>
        from facing in Facings
        from frame in SamusDeathSheetDefinitions.Explosion
        select SamusDeathSheetDefinitions.ExplosionFrame(facing, frame);

    internal static SpriteSheetSources Sources(SamusSheetInputs inputs)
    {
        Ensure.NotNull(inputs);
        SamusBodySources body = inputs.SamusBody.Body;
        // Each facing, one frame per explosion step.
        List<SheetFrameSource> sources = [];
        foreach (HorizontalDirection facing in Facings) foreach (SamusDeathExplosionFrame frame
            in SamusDeathSheetDefinitions.Explosion)
        {
            string name = SamusDeathSheetDefinitions.ExplosionFrame(facing, frame);
            // A frame with no explosion spritemap still gets an entry, with an empty part list, so
            // every name in Frames has a source.
            sources.Add(new(
                name,
                body.Spritemaps.TryGetExplosionFrame(name, out SpriteFrame spritemap) ? spritemap
                    : new SpriteFrame(name, ImmutableArray<SpriteFramePart>.Empty),
                inputs.DeathTiles.Explosion));
        }
        return new(
            sources,
            ExplosionColours(inputs),
            ObjectSizes: ObjectSelectionCodec.GameplaySizes,
            Shades: inputs.Shades);
    }

    // The suited classes unchanged;
    // palette row 7 becomes the death shade's suitless hues.
    private static RgbColor[] ExplosionColours(SamusSheetInputs inputs)
    {
        RgbColor[] colours = inputs.SuitedColours();
        // 112 is 7 × 16, so offsets 112–127 are palette row 7's sixteen entries; the other rows
        // keep the suited colours.
        for (int offset = 0; offset < 16; offset++) colours[112 + offset]
            = inputs.ShadeSources.Death.SuitlessColor(0, offset);
        return colours;
    }

    /// <summary>
    /// Right comes before Left, and both Frames and Sources walk this list, so their frame orders
    /// match.
    /// </summary>
    internal static IReadOnlyList<HorizontalDirection> Facings { get; }
        = [HorizontalDirection.Right, HorizontalDirection.Left];
}
