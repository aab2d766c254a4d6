/*
 * Defines the collision shape of Crocomire's body for each of its animation frames, as a table
 * keyed by frame id. Each frame lists components, and each component pairs a room-pixel offset
 * with an array of rectangular hitboxes. Every hitbox carries a touch reaction and a shot
 * reaction. The small hitbox arrays are declared once as static fields and reused by many frames,
 * and one whole component list is shared by seven frames. Frames is built from those fields during
 * static initialization, so they must already hold their arrays when its initializer runs.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

internal static partial class CrocomireBodyCollisionDefinitions
{
    /// <summary>
    /// One box from x -78 to -16 and y 32 to 43, with ClawTouch and DustShot like the other lower
    /// and middle pieces. It is used at offsets (1,10) through (1,13) in every sweeping, lifting
    /// and returning frame. Because the array instance is shared, editing this entry moves the
    /// lower front of all ten of those frames at once.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] LowerFrontBody =
    {
        new(-78, 32, -16, 43, CrocomireReactions.ClawTouch, CrocomireReactions.DustShot)
    };
    /// <summary>
    /// The top and bottom values are both 11, so the box has no height by subtraction but spans 79
    /// pixels across, from -95 to -16. It serves the reaching and lowering frames and is the only
    /// component of all eight melting frames. Any change here therefore also alters the melting
    /// sequence.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] JawStrip =
    {
        new(-95, 11, -16, 11, CrocomireReactions.ClawTouch, CrocomireReactions.DustShot)
    };
    /// <summary>
    /// Spans 53 by 13 pixels, from -69 to -16 and 31 to 44. The upright-arm frames place it at
    /// (1,10) or (1,11), while the shared ArmUprightMouthComponents list uses (0,11), so those
    /// seven frames sit one pixel left of their far-foot counterparts.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] LowerBodyOtherMouthPose =
    {
        new(-69, 31, -16, 44, CrocomireReactions.ClawTouch, CrocomireReactions.DustShot)
    };
    /// <summary>
    /// Spans 44 by 14 pixels, from -60 to -16 and 18 to 32. It appears only in the arm-bent frames:
    /// at x offset 3 in the near-foot ones and at x offset 1 in the far-foot ones.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] MidBody =
    {
        new(-60, 18, -16, 32, CrocomireReactions.ClawTouch, CrocomireReactions.DustShot)
    };
    /// <summary>
    /// Wider and slightly higher than MidBody, covering 64 by 14 pixels from -80 to -16 and 13 to
    /// 27. It is used only by the arm-square frames, at offsets (1,10) and (1,11).
    /// </summary>
    private static readonly EnemyCollisionHitbox[] WideMidBody =
    {
        new(-80, 13, -16, 27, CrocomireReactions.ClawTouch, CrocomireReactions.DustShot)
    };
    /// <summary>
    /// Covers the same 79-pixel width as JawStrip but is 33 rows tall, from -6 to 27. It takes
    /// AbsorbedShot instead of DustShot. The outstretched-arm frames use it at (1,8) while swinging
    /// and at (1,4) while lunging.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] RaisedMouth =
    {
        new(-95, -6, -16, 27, CrocomireReactions.ClawTouch, CrocomireReactions.AbsorbedShot)
    };
    /// <summary>
    /// Spans 43 by 14 pixels, from -59 to -16 and -9 to 5, with AbsorbedShot. It appears only in
    /// the two arm-bent swinging and lunging frames, both at offset (1,11).
    /// </summary>
    private static readonly EnemyCollisionHitbox[] UpperMouth =
    {
        new(-59, -9, -16, 5, CrocomireReactions.ClawTouch, CrocomireReactions.AbsorbedShot)
    };
    /// <summary>
    /// This is the only left-side box whose right edge is -30 rather than -16. It sits highest of
    /// them, from y -36 to -13, and uses AbsorbedShot. The arm-raised frames use it at (0,8) while
    /// swinging and at (0,6) while lunging.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] HighMouth =
    {
        new(-93, -36, -30, -13, CrocomireReactions.ClawTouch, CrocomireReactions.AbsorbedShot)
    };
    /// <summary>
    /// Three stacked boxes, all with OrdinaryTouch. Only the first, covering y -37 to -16, uses
    /// MouthShot; the boxes above (-58 to -38) and below (-13 to 0) use OrdinaryShot. Leaving a
    /// one-row gap and a two-row gap between the bands keeps them from overlapping. Only the two
    /// mouth-parted frames use this set.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] UpperBody =
    {
        new(-50, -37, 40, -16, EnemyReaction.OrdinaryTouch, CrocomireReactions.MouthShot),
        new(-52, -58, 42, -38, EnemyReaction.OrdinaryTouch, EnemyReaction.OrdinaryShot),
        new(-32, -13, 40, 0, EnemyReaction.OrdinaryTouch, EnemyReaction.OrdinaryShot)
    };
    /// <summary>
    /// Uses the same three-box layout and reactions as UpperBody, with MouthShot on the first box
    /// only. It is shifted higher (y -74 to -3) and narrower (right edges 13 and 16). The first and
    /// third boxes both touch y -16, so a point on that row lies in both. It is used by every
    /// mouth-gaping and lunging frame.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] RaisedUpperBody =
    {
        new(-46, -53, 13, -16, EnemyReaction.OrdinaryTouch, CrocomireReactions.MouthShot),
        new(-41, -74, 16, -57, EnemyReaction.OrdinaryTouch, EnemyReaction.OrdinaryShot),
        new(-37, -16, 16, -3, EnemyReaction.OrdinaryTouch, EnemyReaction.OrdinaryShot)
    };
    /// <summary>
    /// This is the only box that pairs ClawTouch with OrdinaryShot. It covers x -37 to 38 and y -50
    /// to -4, inside CentralBody's range. It appears in the mouth-shut and mouth-shutting frames
    /// and in ArmUprightMouthComponents.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] BroadHighBody =
    {
        new(-37, -50, 38, -4, CrocomireReactions.ClawTouch, EnemyReaction.OrdinaryShot)
    };
    /// <summary>
    /// The largest box, 75 by 100 pixels, from x -38 to 37 and y -48 to 52, with DustShot. Every
    /// non-melting frame includes it, and some include it twice at offsets one or two pixels apart.
    /// Resizing it therefore changes almost every pose.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] CentralBody =
    {
        new(-38, -48, 37, 52, CrocomireReactions.ClawTouch, CrocomireReactions.DustShot)
    };
    /// <summary>
    /// Overlaps the lower part of CentralBody over x -38 to 37 and y -4 to 52, and reaches five
    /// pixels further right, to x 42. Points in that overlap lie in two boxes with different shot
    /// reactions: AbsorbedShot here and DustShot there. The table records no priority between them;
    /// only the order of components in each list differs. It appears only in frames that also
    /// contain CentralBody.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] LowerCentralBody =
    {
        new(-38, -4, 42, 52, CrocomireReactions.ClawTouch, CrocomireReactions.AbsorbedShot)
    };
    /// <summary>
    /// One array instance is assigned to all seven arm-upright mouth frames, so editing it changes
    /// all of them together. It holds the same four hitbox sets as
    /// CrocomireBodyFarFootForwardArmUprightMouthShut. That frame's list, however, places the lower
    /// body at (1,11) instead of (0,11) and lists CentralBody before LowerCentralBody. This field
    /// must stay declared above Frames, because static initializers run in textual order, and
    /// Frames would otherwise store a null list for these frames.
    /// </summary>
    private static readonly EnemyCollisionComponent[] ArmUprightMouthComponents =
    {
        new(new Offset16<RoomPixels>(0, 11), LowerBodyOtherMouthPose),
        new(new Offset16<RoomPixels>(0, 0), BroadHighBody),
        new(new Offset16<RoomPixels>(0, 0), LowerCentralBody),
        new(new Offset16<RoomPixels>(0, 0), CentralBody)
    };

    /// <summary>
    /// Each entry assigns a frame id through the indexer, either to a new list or to the shared
    /// array above. Most non-melting frames pair one pose-specific lower or mouth piece, offset by
    /// 8 to 13 pixels down, with CentralBody. The mouth variants also add UpperBody,
    /// RaisedUpperBody or BroadHighBody together with LowerCentralBody. For example,
    /// CrocomireBodyNearFootForwardArmBent combines MidBody at (3,11) with two CentralBody copies
    /// one row apart. The eight melting frames keep only JawStrip at (0,0).
    /// </summary>
    internal static EnemyFrameCollision<EnemyCollisionComponent> Frames { get; } = new()
    {
        [EnemyFrameId.CrocomireBodyNearFootForwardArmBent] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(3, 11), MidBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyNearFootForwardArmSquare] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), WideMidBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyNearFootForwardArmReaching] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 8), JawStrip),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyNearFootForwardArmSweeping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyNearFootForwardArmLifting] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyNearFootForwardArmUpright] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), LowerBodyOtherMouthPose),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmBent] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), MidBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmSquare] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), WideMidBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmReaching] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), JawStrip),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmSweeping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 12), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmLifting] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 13), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmUpright] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), LowerBodyOtherMouthPose),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyArmUprightMouthOpen] = ArmUprightMouthComponents,
        [EnemyFrameId.CrocomireBodyArmUprightMouthOpenLess] = ArmUprightMouthComponents,
        [EnemyFrameId.CrocomireBodyArmUprightMouthClosing] = ArmUprightMouthComponents,
        [EnemyFrameId.CrocomireBodyArmUprightMouthHalfClosed] = ArmUprightMouthComponents,
        [EnemyFrameId.CrocomireBodyArmUprightMouthMostlyClosed] = ArmUprightMouthComponents,
        [EnemyFrameId.CrocomireBodyArmUprightMouthNearlyShut] = ArmUprightMouthComponents,
        [EnemyFrameId.CrocomireBodyArmUprightMouthShut] = ArmUprightMouthComponents,
        [EnemyFrameId.CrocomireBodySwingingArmBent] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), UpperMouth),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodySwingingArmRaised] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 8), HighMouth),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodySwingingArmOutstretched] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 8), RaisedMouth),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -4), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodySwingingArmLowering] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 10), JawStrip),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodySwingingArmReturning] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 12), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), LowerBodyOtherMouthPose),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), BroadHighBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), LowerBodyOtherMouthPose),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), UpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthGaping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), LowerBodyOtherMouthPose),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyNearFootForwardArmBentMouthShut] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(3, 11), MidBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), BroadHighBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyNearFootForwardArmSweepingMouthGaping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyNearFootForwardArmLiftingMouthGaping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyNearFootForwardArmUprightMouthGaping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), LowerBodyOtherMouthPose),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -2), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmBentMouthGaping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), MidBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmSquareMouthGaping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), WideMidBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -1), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmReachingMouthGaping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 10), JawStrip),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmSweepingMouthGaping] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 12), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmLiftingMouthParted] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 13), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), UpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShutting] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), LowerBodyOtherMouthPose),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), BroadHighBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyLungingArmBent] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), UpperMouth),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyLungingArmRaised] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 6), HighMouth),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyLungingArmOutstretched] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 4), RaisedMouth),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyLungingArmLowering] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 8), JawStrip),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyLungingArmReturning] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(1, 11), LowerFrontBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), RaisedUpperBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), CentralBody),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), LowerCentralBody)
        ],
        [EnemyFrameId.CrocomireBodyMeltingFleshTopRow] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), JawStrip)
        ],
        [EnemyFrameId.CrocomireBodyMeltingFleshTopTwoRows] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), JawStrip)
        ],
        [EnemyFrameId.CrocomireBodyMeltingFleshTopThreeRows] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), JawStrip)
        ],
        [EnemyFrameId.CrocomireBodyMeltingFleshTopFourRows] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), JawStrip)
        ],
        [EnemyFrameId.CrocomireBodyMeltingBareSkullTopRow] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), JawStrip)
        ],
        [EnemyFrameId.CrocomireBodyMeltingBareSkullTopTwoRows] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), JawStrip)
        ],
        [EnemyFrameId.CrocomireBodyMeltingBareSkullTopThreeRows] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), JawStrip)
        ],
        [EnemyFrameId.CrocomireBodyMeltingBareSkullTopFourRows] =
        [
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), JawStrip)
        ]
    };
}
