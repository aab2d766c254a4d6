/*
 * Holds Ridley's body collision data as static tables: small signed pixel rectangles for each body
 * part, origins for left-facing parts, the reactions for touching or shooting the body, and an
 * interaction window size and margin. BodyFrames lists eleven body frames, and SideFacing maps ten
 * of them to a facing direction plus one legs set and one head set. Mouth frames always pair with
 * unextended legs, and leg frames always pair with a closed mouth. RidleyCollisionComponent pairs
 * an offset with one hitbox array; record equality compares that array by reference, not by
 * contents.
 */
using System.Collections.Immutable;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal readonly partial record struct RidleyCollisionComponent(
    Offset16<RoomPixels> Offset,
    EnemyHitboxRectangle[] Hitboxes);

internal static partial class RidleyCollisionDefinitions
{
    internal static readonly Offset16<RoomPixels> InteractionWindowMargin = new(32, 32);
    /// <summary>
    /// The size exceeds twice the margin by 256 by 224 pixels: 320 - 2 * 32 = 256 and 288 - 2 * 32
    /// = 224.
    /// </summary>
    internal static readonly Extent16<RoomPixels> InteractionWindowSize = new(320, 288);

    internal const int ForwardYOffset = -6;

    /// <summary>
    /// Both reactions are copied from RidleyReactions when this class initializes, so they hold
    /// whatever those fields held at that moment.
    /// </summary>
    internal static readonly EnemyReaction BodyTouchReaction = RidleyReactions.FrameHitboxTouch;
    internal static readonly EnemyReaction BodyShotReaction = RidleyReactions.Shot;

    /// <summary>
    /// These are the ten SideFacing keys plus RidleyBodyForward, which has no SideFacing entry.
    /// </summary>
    internal static readonly IReadOnlyList<EnemyFrameId> BodyFrames =
    [
        EnemyFrameId.RidleyBodyLeft,
        EnemyFrameId.RidleyBodyRight,
        EnemyFrameId.RidleyBodyLeftMouthHalfOpen,
        EnemyFrameId.RidleyBodyLeftMouthOpen,
        EnemyFrameId.RidleyBodyRightMouthHalfOpen,
        EnemyFrameId.RidleyBodyRightMouthOpen,
        EnemyFrameId.RidleyBodyLeftLegsHalfExtended,
        EnemyFrameId.RidleyBodyLeftLegsExtended,
        EnemyFrameId.RidleyBodyRightLegsHalfExtended,
        EnemyFrameId.RidleyBodyRightLegsExtended,
        EnemyFrameId.RidleyBodyForward
    ];

    /// <summary>
    /// In every rectangle in this class, the first value is below the third and the second is below
    /// the fourth.
    /// </summary>
    internal static readonly EnemyHitboxRectangle[] LeftHeadMouthClosed =
    [
        new(-12, -26, 11, 13),
        new(-24, 3, -13, 21)
    ];

    internal static readonly EnemyHitboxRectangle[] LeftHeadMouthHalfOpen =
    [
        new(-41, -19, -21, -9),
        new(-20, -29, 11, 5)
    ];

    internal static readonly EnemyHitboxRectangle[] LeftHeadMouthOpen =
    [
        new(-37, -40, -14, -31),
        new(-25, -31, 9, 6)
    ];

    internal static readonly EnemyHitboxRectangle[] LeftLegsNotExtended =
    [
        new(-15, -10, 7, 2)
    ];

    internal static readonly EnemyHitboxRectangle[] LeftLegsHalfExtended =
    [
        new(-17, -9, 6, 15)
    ];

    internal static readonly EnemyHitboxRectangle[] LeftLegsExtended =
    [
        new(-14, -1, 10, 23)
    ];

    internal static readonly EnemyHitboxRectangle[] LeftHand =
    [
        new(-15, -2, -1, 8)
    ];

    internal static readonly EnemyHitboxRectangle[] LeftTorso =
    [
        new(-16, -20, 12, 21)
    ];

    /// <summary>
    /// The second box sits just above the first: its y range of -45 to -33 ends one pixel before
    /// the first box's top at -32.
    /// </summary>
    internal static readonly EnemyHitboxRectangle[] Forward =
    [
        new(-16, -32, 16, 34),
        new(-8, -45, 8, -33)
    ];

    /// <summary>
    /// Right-facing sets are close to, but not exact, mirrors of the left ones. For example, the
    /// second closed-mouth box spans x -24 to -13 on the left but 12 to 24 on the right, so each
    /// side must be edited separately.
    /// </summary>
    internal static readonly EnemyHitboxRectangle[] RightHeadMouthClosed =
    [
        new(-12, -25, 11, 13),
        new(12, 5, 24, 20)
    ];

    internal static readonly EnemyHitboxRectangle[] RightHeadMouthHalfOpen =
    [
        new(-13, -29, 20, 5),
        new(21, -18, 39, -8)
    ];

    internal static readonly EnemyHitboxRectangle[] RightHeadMouthOpen =
    [
        new(-10, -31, 25, 8),
        new(13, -42, 35, -32)
    ];

    internal static readonly EnemyHitboxRectangle[] RightLegsNotExtended =
    [
        new(-10, -10, 17, 2)
    ];

    internal static readonly EnemyHitboxRectangle[] RightLegsHalfExtended =
    [
        new(-9, -8, 17, 15)
    ];

    internal static readonly EnemyHitboxRectangle[] RightLegsExtended =
    [
        new(-11, -8, 14, 23)
    ];

    internal static readonly EnemyHitboxRectangle[] RightHand =
    [
        new(1, -2, 14, 9)
    ];

    internal static readonly EnemyHitboxRectangle[] RightTorso =
    [
        new(-13, -22, 14, 21)
    ];

    /// <summary>
    /// Only left-facing parts have origins defined in this class.
    /// </summary>
    internal static readonly Offset16<RoomPixels> LeftLegsOrigin = new(15, 22);
    internal static readonly Offset16<RoomPixels> LeftHandOrigin = new(-8, 7);
    internal static readonly Offset16<RoomPixels> LeftTorsoOrigin = new(16, 0);
    internal static readonly Offset16<RoomPixels> LeftHeadOrigin = new(-3, -24);

    /// <summary>
    /// Static initializers in one file run in textual order, so this table must stay below the
    /// arrays it references; moved above them, it would store null hitbox sets. Looking up
    /// RidleyBodyForward or any other unlisted frame with the indexer throws KeyNotFoundException,
    /// so such frames need TryGetValue or a prior check.
    /// </summary>
    internal static readonly IReadOnlyDictionary<EnemyFrameId, RidleySideBodyCollision> SideFacing =
        new Dictionary<EnemyFrameId, RidleySideBodyCollision>
        {
            [EnemyFrameId.RidleyBodyLeft] = new(HorizontalDirection.Left, LeftLegsNotExtended, LeftHeadMouthClosed),
            [EnemyFrameId.RidleyBodyRight] = new(HorizontalDirection.Right, RightLegsNotExtended, RightHeadMouthClosed),
            [EnemyFrameId.RidleyBodyLeftMouthHalfOpen] = new(HorizontalDirection.Left, LeftLegsNotExtended, LeftHeadMouthHalfOpen),
            [EnemyFrameId.RidleyBodyLeftMouthOpen] = new(HorizontalDirection.Left, LeftLegsNotExtended, LeftHeadMouthOpen),
            [EnemyFrameId.RidleyBodyRightMouthHalfOpen] = new(HorizontalDirection.Right, RightLegsNotExtended, RightHeadMouthHalfOpen),
            [EnemyFrameId.RidleyBodyRightMouthOpen] = new(HorizontalDirection.Right, RightLegsNotExtended, RightHeadMouthOpen),
            [EnemyFrameId.RidleyBodyLeftLegsHalfExtended] = new(HorizontalDirection.Left, LeftLegsHalfExtended, LeftHeadMouthClosed),
            [EnemyFrameId.RidleyBodyLeftLegsExtended] = new(HorizontalDirection.Left, LeftLegsExtended, LeftHeadMouthClosed),
            [EnemyFrameId.RidleyBodyRightLegsHalfExtended] = new(HorizontalDirection.Right, RightLegsHalfExtended, RightHeadMouthClosed),
            [EnemyFrameId.RidleyBodyRightLegsExtended] = new(HorizontalDirection.Right, RightLegsExtended, RightHeadMouthClosed)
        };
}
