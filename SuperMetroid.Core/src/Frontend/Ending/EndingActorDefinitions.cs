/*
 * Holds the fixed screen placements, colourings and starting animations of the ending's actors as
 * read-only definitions. Cloud, explosion, text and clear-time entries carry literal positions.
 * The reward-pose entries take their position and colouring from EndingRewardStartDefinitions and
 * add only their own idle animation. The three idle arrays group those pose parts into the sets
 * shown together for each reward.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Every fixed and switched actor position, colouring, and initial animation.</summary>
internal static partial class EndingActorDefinitions
{
    /// <summary>
    /// Matches the Y of ClearTimeText and ClearTimeColon, so the digits sit on the same row at 160.
    /// </summary>
    public const int ClearTimeDigitY = 160;
    internal const EndingSpriteColouring ClearTimeDigitColouring = EndingSpriteColouring.ClearTimeDigits;

    /// <summary>
    /// Each side cloud has a leading and a trailing copy 256 pixels apart in Y: right at 192 and
    /// 448, left at 64 and -192. Right clouds start at X 320, left ones at X -64.
    /// </summary>
    internal static readonly EndingSpriteDefinition SideCloudRightLeading = new(
        new Offset16<ScreenPixels>(320, 192),
        EndingSpriteColouring.Clouds,
        EndingSceneAnimation.RightSideCloud);

    internal static readonly EndingSpriteDefinition SideCloudLeftLeading = new(
        new Offset16<ScreenPixels>(-64, 64),
        EndingSpriteColouring.Clouds,
        EndingSceneAnimation.LeftSideCloud);

    internal static readonly EndingSpriteDefinition SideCloudRightTrailing = new(
        new Offset16<ScreenPixels>(320, 448),
        EndingSpriteColouring.Clouds,
        EndingSceneAnimation.RightSideCloud);

    internal static readonly EndingSpriteDefinition SideCloudLeftTrailing = new(
        new Offset16<ScreenPixels>(-64, -192),
        EndingSpriteColouring.Clouds,
        EndingSceneAnimation.LeftSideCloud);

    /// <summary>
    /// Top and bottom layers each pair an edge with a pattern 64 pixels further out in Y: top edge
    /// -32 and pattern -96, bottom edge 288 and pattern 352, all at X 128.
    /// </summary>
    internal static readonly EndingSpriteDefinition TopCloudPattern = new(
        new Offset16<ScreenPixels>(128, -96),
        EndingSpriteColouring.Clouds,
        EndingSceneAnimation.TopCloudPattern);

    internal static readonly EndingSpriteDefinition TopCloudEdge = new(
        new Offset16<ScreenPixels>(128, -32),
        EndingSpriteColouring.Clouds,
        EndingSceneAnimation.TopCloudEdge);

    internal static readonly EndingSpriteDefinition BottomCloudEdge = new(
        new Offset16<ScreenPixels>(128, 288),
        EndingSpriteColouring.Clouds,
        EndingSceneAnimation.BottomCloudEdge);

    internal static readonly EndingSpriteDefinition BottomCloudPattern = new(
        new Offset16<ScreenPixels>(128, 352),
        EndingSpriteColouring.Clouds,
        EndingSceneAnimation.BottomCloudPattern);

    /// <summary>
    /// The explosion parts share one anchor at (128, 128) so they stack in one place; only
    /// ExplosionStarsLeft is at X -128.
    /// </summary>
    internal static readonly EndingSpriteDefinition ExplodingZebes = new(new Offset16<ScreenPixels>(128, 128), EndingSpriteColouring.ExplodingPlanet, EndingSceneAnimation.ExplodingPlanet);
    internal static readonly EndingSpriteDefinition ExplosionLava = new(new Offset16<ScreenPixels>(128, 128), EndingSpriteColouring.ExplosionLava, EndingSceneAnimation.ExplosionLava);
    internal static readonly EndingSpriteDefinition ExplosionGlow = new(new Offset16<ScreenPixels>(128, 128), EndingSpriteColouring.ExplodingPlanet, EndingSceneAnimation.ExplosionGlow);
    internal static readonly EndingSpriteDefinition ExplosionStars = new(new Offset16<ScreenPixels>(128, 128), EndingSpriteColouring.ExplodingPlanet, EndingSceneAnimation.ExplosionStars);
    internal static readonly EndingSpriteDefinition ExplosionSilhouette = new(new Offset16<ScreenPixels>(128, 128), EndingSpriteColouring.ExplosionLava, EndingSceneAnimation.ExplosionSilhouette);
    internal static readonly EndingSpriteDefinition ExplosionStarsRight = new(new Offset16<ScreenPixels>(128, 128), EndingSpriteColouring.ExplodingPlanet, EndingSceneAnimation.ExplosionRightStars);
    internal static readonly EndingSpriteDefinition ExplosionStarsLeft = new(new Offset16<ScreenPixels>(-128, 128), EndingSpriteColouring.ExplodingPlanet, EndingSceneAnimation.ExplosionLeftStars);
    internal static readonly EndingSpriteDefinition ExplosionAfterglow = new(new Offset16<ScreenPixels>(128, 128), EndingSpriteColouring.ExplosionAfterglow, EndingSceneAnimation.ExplosionAfterglow);

    /// <summary>
    /// Both completion lines use the same spot at (128, 96) and differ only in their typed text.
    /// </summary>
    internal static readonly EndingTextDefinition OperationWasText = new(new Offset16<ScreenPixels>(128, 96), EndingSpriteColouring.CompletionText, EndingTypedText.OperationWas);
    internal static readonly EndingTextDefinition CompletedSuccessfullyText = new(new Offset16<ScreenPixels>(128, 96), EndingSpriteColouring.CompletionText, EndingTypedText.CompletedSuccessfully);
    internal static readonly EndingTextDefinition ClearTimeText = new(new Offset16<ScreenPixels>(128, 160), EndingSpriteColouring.ClearTimeLabel, EndingTypedText.ClearTime);
    /// <summary>
    /// The colon is 44 pixels right of the label's X of 128 and uses the digit colouring, not the
    /// label's.
    /// </summary>
    internal static readonly EndingSpriteDefinition ClearTimeColon = new(new Offset16<ScreenPixels>(172, 160), EndingSpriteColouring.ClearTimeDigits, EndingSceneAnimation.ClearTimeColon);

    /// <summary>
    /// Body and legs share one position and colouring and differ only in animation, so the two
    /// sprites overlay as one figure.
    /// </summary>
    internal static readonly EndingSpriteDefinition SuitlessRewardBody = new(
        EndingRewardStartDefinitions.Suitless.Position,
        EndingRewardStartDefinitions.Suitless.Colouring,
        EndingSceneAnimation.SuitlessIdle);

    internal static readonly EndingSpriteDefinition SuitlessRewardLegs = new(
        EndingRewardStartDefinitions.Suitless.Position,
        EndingRewardStartDefinitions.Suitless.Colouring,
        EndingSceneAnimation.SuitlessLegsIdle);

    /// <summary>
    /// Appears in both HelmetlessRewardIdle and ArmoredRewardIdle, so those two sets differ only in
    /// their head part.
    /// </summary>
    internal static readonly EndingSpriteDefinition ArmoredRewardBody = new(
        EndingRewardStartDefinitions.SuitedBody.Position,
        EndingRewardStartDefinitions.SuitedBody.Colouring,
        EndingSceneAnimation.SuitedIdle);

    internal static readonly EndingSpriteDefinition HelmetlessRewardHead = new(
        EndingRewardStartDefinitions.HelmetlessHead.Position,
        EndingRewardStartDefinitions.HelmetlessHead.Colouring,
        EndingSceneAnimation.HeadIdle);

    internal static readonly EndingSpriteDefinition ArmoredRewardHead = new(
        EndingRewardStartDefinitions.HelmetedHead.Position,
        EndingRewardStartDefinitions.HelmetedHead.Colouring,
        EndingSceneAnimation.HelmetIdle);

    /// <summary>
    /// Static fields in this file initialise in textual order, so these arrays must stay below the
    /// part fields they list; placed above them, they would capture null entries.
    /// </summary>
    internal static readonly EndingSpriteDefinition[] SuitlessRewardIdle =
    [
        SuitlessRewardBody,
        SuitlessRewardLegs,
    ];

    internal static readonly EndingSpriteDefinition[] HelmetlessRewardIdle =
    [
        ArmoredRewardBody,
        HelmetlessRewardHead,
    ];

    internal static readonly EndingSpriteDefinition[] ArmoredRewardIdle =
    [
        ArmoredRewardBody,
        ArmoredRewardHead,
    ];
}
