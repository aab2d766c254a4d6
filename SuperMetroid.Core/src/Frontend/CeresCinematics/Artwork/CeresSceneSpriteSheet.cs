#nullable enable annotations

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// A destruction-sequence sprite sheet: the shared <see
/// cref="IIntroCinematicSpritePresentation"/>, drawing the destruction poses
/// from the destruction family and every other pose from the flight family.
/// </summary>
[StateGraph(
    "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresSceneSpriteSheet")]
internal sealed partial class CeresSceneSpriteSheet : IIntroCinematicSpritePresentation, IStateGraphNode
{
    private SpriteSheet sheet;
    private Func<PictureShade, PictureShading> shading;

    public CeresSceneSpriteSheet(
        SpriteSheet sheet, Func<PictureShade, PictureShading> shading)
    {
        this.sheet = sheet;
        this.shading = shading;
    }

    /// <summary>
    /// Built once for the type from the destruction definitions, so each Draw tests a pose with a
    /// hash lookup instead of scanning.
    /// </summary>
    private static readonly HashSet<CinematicSpritePose> DestructionPoses =
        CeresDestructionSpriteDefinitions.Poses.ToHashSet();

    /// <summary>
    /// The family is chosen per call. Destruction poses use the destruction family, and every other
    /// pose uses the flight family. Each draw makes a fresh wrapper.
    /// </summary>
    public void Draw(CinematicSpritePose pose, ScreenSprites screenSprites,
        Offset16<ScreenPixels> place, PictureShade drawn) =>
        new CinematicSpriteSheet(
                sheet,
                DestructionPoses.Contains(pose)
                    ? CinematicSpriteFamily.Destruction
                    : CinematicSpriteFamily.CeresFlight,
                shading)
            .Draw(pose, screenSprites, place, drawn);
}
