/*
 * Maps each Draygon animation frame to the collision components Saumus-style gameplay code tests
 * against, and picks the shading for her sprites and body picture. DraygonCollisionDefinitions
 * holds two sets of four hitboxes, one per facing, and a frame table that gives one of those sets
 * or an empty list to every listed frame. DraygonCollision passes that table and all of its
 * hitboxes through EnemyHitboxReactionCheck.Checked once, and serves lookups from the dictionary
 * it returns. DraygonColours keeps the hurt colours and health band it was last given. It turns
 * them into sprite shading and into shade calls on the boss body picture.
 */
using System.Collections.Immutable;
using System.IO;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Draygon.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonCollision
{
    /// <summary>
    /// Returns the components for a frame: an empty array when no frame is given, the table entry
    /// when the frame is listed, and an exception otherwise.
    /// </summary>
    internal static ImmutableArray<EnemyCollisionComponent> ComponentsAt(EnemyFrameId? frame)
    {
        if (frame is EnemyFrameId value)
        {
            // A frame missing from the table is treated as bad data rather than as a frame without
            // hitboxes, so each new Draygon frame id must be added to FrameComponents. Frames that
            // are listed with NoComponents take this branch without throwing.
            if (!Components.TryGetValue(value, out ImmutableArray<EnemyCollisionComponent> components))
            {
                throw new InvalidDataException($"Draygon frame {frame} has no collision identity.");
            }

            return components;
        }

        // A null frame means nothing is drawn, so nothing can be touched or shot.
        return ImmutableArray<EnemyCollisionComponent>.Empty;
    }

    /// <summary>
    /// Built once, from the frame table and every hitbox it reaches. The first reaction list holds
    /// the values used in each hitbox's fifth argument (Ignore, Touch), and the second holds those
    /// used in its sixth (DudShot, Shot). Lookups go to whatever dictionary Checked returns, not to
    /// FrameComponents directly.
    /// </summary>
    private static Dictionary<EnemyFrameId, ImmutableArray<EnemyCollisionComponent>> Components { get; } =
        EnemyHitboxReactionCheck.Checked(
            DraygonCollisionDefinitions.FrameComponents,
            DraygonCollisionDefinitions
                .FrameComponents.Values.SelectMany<ImmutableArray<EnemyCollisionComponent>, EnemyCollisionComponent>(
                    (components) => components
                )
                .SelectMany((component) => component.Hitboxes),
            "Draygon",
            [EnemyReaction.Ignore, DraygonReactions.Touch],
            [EnemyReaction.DudShot, DraygonReactions.Shot]
        );
}

internal static partial class DraygonCollisionDefinitions
{
    /// <summary>
    /// In both facing sets, the first box ignores touch and takes Shot, while the other three take
    /// Touch and answer shots with DudShot. In every box the first number is below the third and
    /// the second below the fourth. For example, the first box here spans -17 to 18 (35 units) and
    /// -16 to 30 (46 units).
    /// </summary>
    internal static readonly EnemyCollisionHitbox[] FacingLeftBodyHitboxes =
    [
        new EnemyCollisionHitbox(
            -17,
            -16,
            18,
            30,
            EnemyReaction.Ignore,
            DraygonReactions.Shot
        ),
        new EnemyCollisionHitbox(
            -59,
            -66,
            3,
            -30,
            DraygonReactions.Touch,
            EnemyReaction.DudShot
        ),
        new EnemyCollisionHitbox(16, 1, 60, 53, DraygonReactions.Touch, EnemyReaction.DudShot),
        new EnemyCollisionHitbox(
            -28,
            -37,
            61,
            -10,
            DraygonReactions.Touch,
            EnemyReaction.DudShot
        ),
    ];

    /// <summary>
    /// This set is not an exact mirror of the left-facing one. Its first box spans -18 to 18, while
    /// a mirror of -17 to 18 would give -18 to 17. Edit each set on its own.
    /// </summary>
    internal static readonly EnemyCollisionHitbox[] FacingRightBodyHitboxes =
    [
        new EnemyCollisionHitbox(
            -18,
            -7,
            18,
            30,
            EnemyReaction.Ignore,
            DraygonReactions.Shot
        ),
        new EnemyCollisionHitbox(
            -10,
            -63,
            62,
            -26,
            DraygonReactions.Touch,
            EnemyReaction.DudShot
        ),
        new EnemyCollisionHitbox(-55, 0, -21, 57, DraygonReactions.Touch, EnemyReaction.DudShot),
        new EnemyCollisionHitbox(
            -62,
            -33,
            15,
            -5,
            DraygonReactions.Touch,
            EnemyReaction.DudShot
        ),
    ];

    /// <summary>
    /// Marks frames that exist but never collide (arms, eye and tail). It keeps them distinct from
    /// unlisted frames, which make ComponentsAt throw.
    /// </summary>
    internal static readonly ImmutableArray<EnemyCollisionComponent> NoComponents = [];

    /// <summary>
    /// Static fields in this class initialise in the order written, so the hitbox arrays above must
    /// stay before these component lists, and these lists before FrameComponents. Otherwise they
    /// would read null or default values.
    /// </summary>
    internal static readonly ImmutableArray<EnemyCollisionComponent> FacingLeftBodyComponents =
    [
        new EnemyCollisionComponent(Offset16<RoomPixels>.Zero, FacingLeftBodyHitboxes),
    ];

    /// <summary>
    /// Both facings use a single component at zero offset, so the hitbox numbers are applied from
    /// the enemy's own position.
    /// </summary>
    internal static readonly ImmutableArray<EnemyCollisionComponent> FacingRightBodyComponents =
    [
        new EnemyCollisionComponent(Offset16<RoomPixels>.Zero, FacingRightBodyHitboxes),
    ];

    /// <summary>
    /// Only the four limp-arm and four body frames of each facing carry hitboxes, which is eight
    /// frames per facing. They share one component array per facing. Every other listed frame maps
    /// to NoComponents.
    /// </summary>
    internal static readonly Dictionary<
        EnemyFrameId,
        ImmutableArray<EnemyCollisionComponent>
    > FrameComponents = new Dictionary<EnemyFrameId, ImmutableArray<EnemyCollisionComponent>>
    {
        [EnemyFrameId.DraygonArmsFacingLeftForward] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingLeftLowering] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingLeftDown] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingLeftDownStretched] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingLeftRaising] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingLeftReaching] = NoComponents,
        [EnemyFrameId.DraygonLimpArmFacingLeftClawRaised] = FacingLeftBodyComponents,
        [EnemyFrameId.DraygonLimpArmFacingLeftClawDropping] = FacingLeftBodyComponents,
        [EnemyFrameId.DraygonLimpArmFacingLeftClawDropped] = FacingLeftBodyComponents,
        [EnemyFrameId.DraygonLimpArmFacingLeftClawCurled] = FacingLeftBodyComponents,
        [EnemyFrameId.DraygonBodyFacingLeftJawShut] = FacingLeftBodyComponents,
        [EnemyFrameId.DraygonBodyFacingLeftJawParting] = FacingLeftBodyComponents,
        [EnemyFrameId.DraygonBodyFacingLeftJawOpen] = FacingLeftBodyComponents,
        [EnemyFrameId.DraygonBodyFacingLeftJawWide] = FacingLeftBodyComponents,
        [EnemyFrameId.DraygonEyeFacingLeftShut] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingLeftOpening] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingLeftHalfOpen] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingLeftWide] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingLeftOpen] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingLeftBloodshot] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingLeftNarrowing] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingLeftClosing] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingLeftSpreadWide] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingLeftClosing] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingLeftGathering] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingLeftTucked] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftTipCurledIn] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftTipSwingingOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftTipOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftTipFurtherOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftTipFarthestOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftTipReturning] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftTipBack] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftWhipCocking] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftWhipRaising] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftWhipHangingLong] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftWhipSwinging] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftWhipLashedOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftWhipCurling] = NoComponents,
        [EnemyFrameId.DraygonTailFacingLeftWhipRecoiling] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightForward] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightLowering] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightDown] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightDownStretched] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightRaising] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightReaching] = NoComponents,
        [EnemyFrameId.DraygonLimpArmFacingRightClawRaised] = FacingRightBodyComponents,
        [EnemyFrameId.DraygonLimpArmFacingRightClawDropping] = FacingRightBodyComponents,
        [EnemyFrameId.DraygonLimpArmFacingRightClawDropped] = FacingRightBodyComponents,
        [EnemyFrameId.DraygonLimpArmFacingRightClawCurled] = FacingRightBodyComponents,
        [EnemyFrameId.DraygonBodyFacingRightJawShut] = FacingRightBodyComponents,
        [EnemyFrameId.DraygonBodyFacingRightJawParting] = FacingRightBodyComponents,
        [EnemyFrameId.DraygonBodyFacingRightJawOpen] = FacingRightBodyComponents,
        [EnemyFrameId.DraygonBodyFacingRightJawWide] = FacingRightBodyComponents,
        [EnemyFrameId.DraygonEyeFacingRightShut] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingRightOpening] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingRightHalfOpen] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingRightWide] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingRightOpen] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingRightBloodshot] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingRightNarrowing] = NoComponents,
        [EnemyFrameId.DraygonEyeFacingRightClosing] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightSpreadWide] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightClosing] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightGathering] = NoComponents,
        [EnemyFrameId.DraygonArmsFacingRightTucked] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightTipCurledIn] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightTipSwingingOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightTipOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightTipFurtherOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightTipFarthestOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightTipReturning] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightTipBack] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightWhipCocking] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightWhipRaising] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightWhipHangingLong] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightWhipSwinging] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightWhipLashedOut] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightWhipCurling] = NoComponents,
        [EnemyFrameId.DraygonTailFacingRightWhipRecoiling] = NoComponents,
    };
}

/// <summary>
/// Draygon's colours: the shading of her sprites and of her body picture,
/// chosen by the hurt colours currently shown and by her health band.
/// </summary>
internal sealed partial class DraygonColours : IGameplayShadingSource
{
    /// <summary>
    /// Set only by ShowHurt. Read by Sprites and ShadeGameplay.
    /// </summary>
    private DraygonBodyColours shown;
    /// <summary>
    /// Stays null until ShowBand is called, and while null ShadeGameplay adds no health shading.
    /// Only ShowBand assigns it, so a band stays until the next ShowBand call.
    /// </summary>
    private DraygonHealthBand? band;

    /// <summary>
    /// Fixed shading built from DraygonShades.Sprite alone, independent of any instance's hurt
    /// colours or band.
    /// </summary>
    internal static PictureShading Evirs { get; } =
        PictureShading.Shaded(DraygonShades.Sprite);

    /// <summary>
    /// Same composition Sprites gives for Room, but built once and shared.
    /// </summary>
    internal static PictureShading Goop { get; } =
        PictureShading.Shaded(DraygonShades.Intro);

    /// <summary>
    /// Builds a new shading on each read: Room uses Intro alone, and Material and WhiteFlash layer
    /// Sprite or SpriteWhite over Intro. Any other value throws when read.
    /// </summary>
    internal PictureShading Sprites =>
        shown switch
        {
            DraygonBodyColours.Room => PictureShading.Shaded(DraygonShades.Intro),
            DraygonBodyColours.Material => PictureShading
                .Shaded(DraygonShades.Intro)
                .With(DraygonShades.Sprite),
            DraygonBodyColours.WhiteFlash => PictureShading
                .Shaded(DraygonShades.Intro)
                .With(DraygonShades.SpriteWhite),
            _ => throw new InvalidOperationException($"Undefined Draygon colours {shown}."),
        };

    /// <summary>
    /// No check here, so an undefined value only shows up later. Sprites then throws, while
    /// ShadeGameplay falls through to band shading alone.
    /// </summary>
    internal void ShowHurt(DraygonBodyColours colours)
    {
        shown = colours;
    }

    internal void ShowBand(DraygonHealthBand shown)
    {
        // The parameter shadows the field name shown, but it is the band that is stored here, not
        // the hurt colours.
        band = Ensure.NotNull(shown, nameof(shown));
    }

    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame, nameof(frame));
        // A white flash replaces all body shading and returns early, so the health band is skipped
        // for that frame. Example: band set and shown WhiteFlash gives one Shade call with
        // BodyWhite.
        if (shown == DraygonBodyColours.WhiteFlash)
        {
            frame.Shade(GameplayPictures.BossBody, DraygonShades.BodyWhite);
            return;
        }
        else if (shown == DraygonBodyColours.Material)
        {
            // Material adds the body shade and then falls through, so with a band set it gives two
            // Shade calls on BossBody: Body, then Health(band). Room adds only the band shade.
            frame.Shade(GameplayPictures.BossBody, DraygonShades.Body);
        }

        // Reads the field once into a local, so the null check and the Health call use the same
        // value.
        DraygonHealthBand? band1 = band;
        if (band1 != null)
        {
            frame.Shade(GameplayPictures.BossBody, DraygonShades.Health(band1));
        }
    }
}
