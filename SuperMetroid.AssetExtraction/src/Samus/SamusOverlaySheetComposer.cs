#pragma warning disable SUPERMETROID001
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Overlay pieces and their placements, arranged by aim direction and cover opening order.</summary>
internal static partial class SamusOverlaySheetComposer
{
    /// <summary>The overlay frame names, one per aim direction and cover frame.</summary>
    internal static IEnumerable<string> Frames =>
        SamusProjectileDirectionCodec.InAimOrder.SelectMany(direction =>
            SamusArmCannonCoverFrameCodec.InOpeningOrder.Select(frame => SamusOverlaySheetDefinitions.ArmCannonFrame(direction, frame)));

    /// <summary>The overlay sheet's frames and placements.</summary>
    internal static SpriteSheetSources Sources(SamusSheetInputs inputs) =>
        Sources(inputs, Ensure.NotNull(inputs).ArmCannonCover);

    /// <summary>The overlay sheet's frames and placements, for supplied cover artwork.</summary>
    internal static SpriteSheetSources Sources(SamusSheetInputs inputs, SamusArmCannonCoverCharacters cover)
    {
        // Both arguments are checked because callers can supply their own cover.
        Ensure.NotNull(inputs);
        Ensure.NotNull(cover);

        SamusArmCannonSourceArtwork ArmCannon = cover.Cannon;
        List<SheetFrameSource> Frames = [];

        // Direction is the outer loop and opening stage the inner one, matching the nesting in
        // Frames, so frames follow the order of those names.
        foreach (SamusProjectileDirection Direction in SamusProjectileDirectionCodec.InAimOrder)
        {
            // The cannon piece depends only on direction, so it is fetched once and shared by
            // every opening stage.
            SpritePart Cannon = ArmCannon.CoverAppearance(Direction);

            foreach (SamusArmCannonCoverFrame Coverage in SamusArmCannonCoverFrameCodec.InOpeningOrder)
            {
                // Within one direction, only the cover tile changes from stage to stage.
                Frames.Add(new SheetFrameSource(
                    SamusOverlaySheetDefinitions.ArmCannonFrame(Direction, Coverage),
                    SpritePartFrames.SmallObject(Cannon, Cannon.Character),
                    cover.CoverTile(Direction, Coverage)));
            }
        }

        return new SpriteSheetSources(Frames, inputs.SuitedColours(), ObjectSelectionCodec.GameplaySizes, Shades: inputs.Shades);
    }
}
