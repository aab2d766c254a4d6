/*
 * Builds the grapple beam's sprite sheet sources from the extracted Samus inputs. It makes one
 * frame for each endpoint picture, then renders each rope picture in every orientation and all
 * four mirrorings. Frames yields the same names in the same order as Sources, so the state graph
 * and the sheet agree. Sources rejects input where the endpoint uses a rope character or a rope
 * picture uses the endpoint character. It then returns the frames with the room-load colours and
 * gameplay object sizes.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class GrappleSheetComposer
{
    private static readonly IReadOnlyList<GrappleRopeOrientation> RopeOrientations = GrappleSheetDefinitions.RopeOrientations;

    /// <summary>
    /// Character 32 belongs to the endpoint and 33 through 36 to the rope; the checks in Sources
    /// keep these two ranges apart.
    /// </summary>
    private const int EndpointCharacter = 32;
    private const int FirstRopeCharacter = 33;
    private const int LastRopeCharacter = 36;

    /// <summary>
    /// The mirrorings every rope picture is drawn in; one source picture therefore yields four rendered frames.
    /// </summary>
    internal static IReadOnlyList<SpriteMirror> RopeMirrors { get; } = new[]
    {
        SpriteMirror.Neither,
        SpriteMirror.Horizontal,
        SpriteMirror.Vertical,
        SpriteMirror.Horizontal | SpriteMirror.Vertical,
    };

    /// <summary>Every state-graph frame the grapple animation can name: the endpoint pictures, and every rope picture in every orientation and mirroring.</summary>
    internal static IEnumerable<string> Frames =>
        GrappleSheetDefinitions.Endpoint.Select(GrappleSheets.EndpointFrame)
        .Concat(RopeOrientations.SelectMany(orientation =>
            GrappleSheetDefinitions.RopePattern.SelectMany(picture =>
                RopeMirrors.Select(mirror => GrappleSheets.RopeFrame(orientation, picture, mirror)))));

    internal static SpriteSheetSources Sources(SamusSheetInputs inputs)
    {
        Ensure.NotNull(inputs);
        var tiles = inputs.Projectiles.GrappleTiles;
        var frames = new List<SheetFrameSource>();
        var sprites = inputs.Projectiles.Compositions.Grapple;
        var endpoint = sprites.Endpoint;
        // An endpoint on characters 33 to 36 would change its picture with the rope orientation,
        // so such input is rejected.
        if (endpoint.Character is >= FirstRopeCharacter and <= LastRopeCharacter)
            throw new InvalidDataException(
                $"The grapple endpoint names rope character ${endpoint.Character:X3}, which its orientation selects.");
        // Endpoint frames are drawn on the horizontal orientation's artwork; the check above keeps
        // the endpoint character out of the range that orientation changes.
        foreach (var picture in GrappleSheetDefinitions.Endpoint)
            frames.Add(new SheetFrameSource(
                GrappleSheets.EndpointFrame(picture),
                SpritePartFrames.CentredSmallObject(endpoint, 0),
                tiles.OnStandardObjects(inputs.StandardObjects, picture, GrappleRopeOrientation.Horizontal)));
        foreach (var orientation in RopeOrientations)
        {
            // The artwork is loaded once per orientation and shared by every rope picture and
            // mirroring in it.
            var artwork = tiles.OnStandardObjects(inputs.StandardObjects, GrappleSheetDefinitions.Endpoint[0], orientation);
            foreach (var picture in GrappleSheetDefinitions.RopePattern)
            {
                var part = sprites.Segment(picture);
                if (part.Character == EndpointCharacter)
                    throw new InvalidDataException(
                        $"Grapple rope picture {picture} names the endpoint's character, which its animation selects.");
                foreach (var mirror in RopeMirrors)
                {
                    // The mirroring's flips are OR-ed into the part's own flip. A part that is
                    // already flipped horizontally therefore stays flipped under Horizontal,
                    // rather than being turned back.
                    var extra = (mirror.HasFlag(SpriteMirror.Horizontal) ? PictureFlip.Horizontal : PictureFlip.None)
                        | (mirror.HasFlag(SpriteMirror.Vertical) ? PictureFlip.Vertical : PictureFlip.None);
                    frames.Add(new SheetFrameSource(
                        GrappleSheets.RopeFrame(orientation, picture, mirror),
                        SpritePartFrames.CentredSmallObject(part with { Flip = part.Flip | extra }, 0),
                        artwork));
                }
            }
        }
        return new SpriteSheetSources(
            frames,
            inputs.RoomLoadSpriteColours(),
            ObjectSelectionCodec.GameplaySizes,
            0,
            false,
            inputs.Shades);
    }
}
