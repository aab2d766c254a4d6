/*
 * Holds the sprite layouts for the ending's animal-escape family, exposed as one shared instance
 * that callers read through ICinematicSpriteFrames. Each of the two escape-pod trail poses is
 * built by Pod from a character-sheet cell in column 30, row 0 for the short trail and row 1 for
 * the long trail. Each pose is a single unflipped part drawn behind front parts.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

[StateGraph<CinematicSpritePose, SpriteComposition>]
internal sealed partial class EndingAnimalEscapeParts : ICinematicSpriteFrames
{
    /// <summary>
    /// The frame table is static, so this instance only gives callers an ICinematicSpriteFrames
    /// object to pass around.
    /// </summary>
    internal static readonly EndingAnimalEscapeParts Sprites = new();

    /// <summary>
    /// Pod negates this for both axes, placing the part 4 pixels left of and 4 pixels above the
    /// sprite's anchor.
    /// </summary>
    private const int SpriteOffset = 4;
    /// <summary>
    /// Only the two escape-pod trail poses have entries; this family defines no other pose.
    /// </summary>
    private static readonly Dictionary<CinematicSpritePose, SpriteComposition> frames = new()
    {
        [CinematicSpritePose.EscapePodShortTrail] = Pod(CharacterSheetGrid.Cell(30, 0)), [CinematicSpritePose.EscapePodLongTrail] = Pod(CharacterSheetGrid.Cell(30, 1))
    };

    /// <summary>
    /// Explicit interface members are reachable only through an ICinematicSpriteFrames reference,
    /// not through Sprites directly.
    /// </summary>
    CinematicSpriteFamily ICinematicSpriteFrames.Family => CinematicSpriteFamily.EndingAnimalEscape;
    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
    /// <summary>
    /// Every pose gets the same offset, the literal 7, depth and flip, so the character index alone
    /// tells the poses apart.
    /// </summary>
    private static SpriteComposition Pod(int character) => new([new(SpritePart.Create(Offset16<ScreenPixels>.Of(-SpriteOffset, -SpriteOffset), false, character, 7, ActorDepth.BehindFrontParts, PictureFlip.None), false)]);
}
