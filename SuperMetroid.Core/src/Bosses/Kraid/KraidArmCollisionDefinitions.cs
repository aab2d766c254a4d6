/*
 * Kraid's arm collision is held as two layers of static data. FrameComponents maps each of twelve
 * arm frames to an ordered set of components, and each component pairs a room-pixel offset with a
 * KraidArmHitboxList key. HitboxListShapes turns each key into a KraidReactions value and a set of
 * rectangles, and the two tables meet only through those keys. All sixteen keys used by the frames
 * have an entry in the shape table, and every entry in that table is used by at least one frame.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

internal static partial class KraidArmCollisionDefinitions
{
    /// <summary>
    /// All ten named frames follow the same five-entry layout: a limb and its connector, then the
    /// body list at Zero offset in third place, then a second limb and connector. Entries three to
    /// five here match RaisedClawOpen exactly, so only the first two entries tell the two raised
    /// frames apart.
    /// </summary>
    private static readonly KraidArmComponentDefinition[] RaisedClawClosed =
    {
        new(
            new Offset16<RoomPixels>(-36, -33),
            KraidArmHitboxList.LimbRaised
        ),
        new(
            new Offset16<RoomPixels>(-28, -24),
            KraidArmHitboxList.ConnectorRaised
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindRaisedArm
        ),
        new(
            new Offset16<RoomPixels>(-36, -40),
            KraidArmHitboxList.LimbRaised
        ),
        new(
            new Offset16<RoomPixels>(-28, -31),
            KraidArmHitboxList.ConnectorRaised
        ),
    };

    /// <summary>
    /// This frame differs from RaisedClawClosed only in its first two entries. The limb moves from
    /// (-36, -33) to (-38, -33) and switches to LimbRaisedOpen, whose one rectangle (-16, -5, 1, 2)
    /// replaces the two of LimbRaised. The connector moves from (-28, -24) to (-30, -26).
    /// </summary>
    private static readonly KraidArmComponentDefinition[] RaisedClawOpen =
    {
        new(
            new Offset16<RoomPixels>(-38, -33),
            KraidArmHitboxList.LimbRaisedOpen
        ),
        new(
            new Offset16<RoomPixels>(-30, -26),
            KraidArmHitboxList.ConnectorRaised
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindRaisedArm
        ),
        new(
            new Offset16<RoomPixels>(-36, -40),
            KraidArmHitboxList.LimbRaised
        ),
        new(
            new Offset16<RoomPixels>(-28, -31),
            KraidArmHitboxList.ConnectorRaised
        ),
    };

    /// <summary>
    /// This frame mixes list families. The lead pair already uses LimbLowering and
    /// ConnectorLowered, while the trailing pair still uses LimbRaisedOpen and ConnectorRaised, and
    /// the body moves to BodyBehindLoweringArm. Its lead limb x of -48 is the most negative offset
    /// of any frame here.
    /// </summary>
    private static readonly KraidArmComponentDefinition[] LoweringClawHooked =
    {
        new(
            new Offset16<RoomPixels>(-48, -13),
            KraidArmHitboxList.LimbLowering
        ),
        new(
            new Offset16<RoomPixels>(-38, -13),
            KraidArmHitboxList.ConnectorLowered
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindLoweringArm
        ),
        new(
            new Offset16<RoomPixels>(-45, -27),
            KraidArmHitboxList.LimbRaisedOpen
        ),
        new(
            new Offset16<RoomPixels>(-37, -19),
            KraidArmHitboxList.ConnectorRaised
        ),
    };

    /// <summary>
    /// The frame keeps BodyBehindLoweringArm, but both limbs drop a step, to LimbLevel first and
    /// LimbLowering second. Both connectors use ConnectorLowered.
    /// </summary>
    private static readonly KraidArmComponentDefinition[] LevelClawHooked =
    {
        new(
            new Offset16<RoomPixels>(-46, -13),
            KraidArmHitboxList.LimbLevel
        ),
        new(
            new Offset16<RoomPixels>(-37, -13),
            KraidArmHitboxList.ConnectorLowered
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindLoweringArm
        ),
        new(
            new Offset16<RoomPixels>(-45, -19),
            KraidArmHitboxList.LimbLowering
        ),
        new(
            new Offset16<RoomPixels>(-36, -18),
            KraidArmHitboxList.ConnectorLowered
        ),
    };

    /// <summary>
    /// This is the first frame to use BodyBehindLoweredArm, which all later five-entry frames
    /// share. It is also the first whose lead limb and connector sit below the origin, at y 8 and
    /// 2.
    /// </summary>
    private static readonly KraidArmComponentDefinition[] LevelClawHangingDown =
    {
        new(
            new Offset16<RoomPixels>(-45, 8),
            KraidArmHitboxList.LimbHanging
        ),
        new(
            new Offset16<RoomPixels>(-38, 2),
            KraidArmHitboxList.ConnectorHanging
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindLoweredArm
        ),
        new(
            new Offset16<RoomPixels>(-46, 3),
            KraidArmHitboxList.LimbLevel
        ),
        new(
            new Offset16<RoomPixels>(-39, -3),
            KraidArmHitboxList.ConnectorHanging
        ),
    };

    /// <summary>
    /// The lists match LevelClawHangingDown except the fourth entry, which changes from LimbLevel
    /// at (-46, 3) to LimbHanging at (-46, 4). The other offsets shift by one pixel: the lead limb
    /// x goes from -45 to -44, the lead connector x from -38 to -37, and the last connector y from
    /// -3 to -2.
    /// </summary>
    private static readonly KraidArmComponentDefinition[] LevelClawCurlingUnder =
    {
        new(
            new Offset16<RoomPixels>(-44, 8),
            KraidArmHitboxList.LimbHanging
        ),
        new(
            new Offset16<RoomPixels>(-37, 2),
            KraidArmHitboxList.ConnectorHanging
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindLoweredArm
        ),
        new(
            new Offset16<RoomPixels>(-46, 4),
            KraidArmHitboxList.LimbHanging
        ),
        new(
            new Offset16<RoomPixels>(-39, -2),
            KraidArmHitboxList.ConnectorHanging
        ),
    };

    /// <summary>
    /// Every limb here uses LimbTucked and every connector uses ConnectorTucked. The lead pair,
    /// (-39, 10) and (-38, 0), is repeated unchanged in the next three frames.
    /// </summary>
    private static readonly KraidArmComponentDefinition[] LevelClawTucked =
    {
        new(
            new Offset16<RoomPixels>(-39, 10),
            KraidArmHitboxList.LimbTucked
        ),
        new(
            new Offset16<RoomPixels>(-38, 0),
            KraidArmHitboxList.ConnectorTucked
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindLoweredArm
        ),
        new(
            new Offset16<RoomPixels>(-43, 10),
            KraidArmHitboxList.LimbTucked
        ),
        new(
            new Offset16<RoomPixels>(-41, -2),
            KraidArmHitboxList.ConnectorTucked
        ),
    };

    /// <summary>
    /// This frame matches LevelClawTucked except the second limb's y offset, which is 9 instead of
    /// 10.
    /// </summary>
    private static readonly KraidArmComponentDefinition[] LevelClawTuckedTight =
    {
        new(
            new Offset16<RoomPixels>(-39, 10),
            KraidArmHitboxList.LimbTucked
        ),
        new(
            new Offset16<RoomPixels>(-38, 0),
            KraidArmHitboxList.ConnectorTucked
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindLoweredArm
        ),
        new(
            new Offset16<RoomPixels>(-43, 9),
            KraidArmHitboxList.LimbTucked
        ),
        new(
            new Offset16<RoomPixels>(-41, -2),
            KraidArmHitboxList.ConnectorTucked
        ),
    };

    /// <summary>
    /// This frame matches LevelClawTuckedTight except the lead limb. It keeps the (-39, 10) offset
    /// but uses LimbFolded, whose two rectangles replace the single rectangle of LimbTucked.
    /// </summary>
    private static readonly KraidArmComponentDefinition[] LevelClawFolded =
    {
        new(
            new Offset16<RoomPixels>(-39, 10),
            KraidArmHitboxList.LimbFolded
        ),
        new(
            new Offset16<RoomPixels>(-38, 0),
            KraidArmHitboxList.ConnectorTucked
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindLoweredArm
        ),
        new(
            new Offset16<RoomPixels>(-43, 9),
            KraidArmHitboxList.LimbTucked
        ),
        new(
            new Offset16<RoomPixels>(-41, -2),
            KraidArmHitboxList.ConnectorTucked
        ),
    };

    /// <summary>
    /// Both limbs now use LimbFolded. Compared with LevelClawFolded, the second limb moves from
    /// (-43, 9) to (-42, 9), and the last connector moves from (-41, -2) to (-42, -2).
    /// </summary>
    private static readonly KraidArmComponentDefinition[] LevelClawFoldedFlat =
    {
        new(
            new Offset16<RoomPixels>(-39, 10),
            KraidArmHitboxList.LimbFolded
        ),
        new(
            new Offset16<RoomPixels>(-38, 0),
            KraidArmHitboxList.ConnectorTucked
        ),
        new(
            Offset16<RoomPixels>.Zero,
            KraidArmHitboxList.BodyBehindLoweredArm
        ),
        new(
            new Offset16<RoomPixels>(-42, 9),
            KraidArmHitboxList.LimbFolded
        ),
        new(
            new Offset16<RoomPixels>(-42, -2),
            KraidArmHitboxList.ConnectorTucked
        ),
    };

    /// <summary>
    /// The ten named frames are stored by reference, so each entry is the same array as its field.
    /// The last two frames are built inline as single-component arrays at Zero offset, and their
    /// lists carry BodyTouch rather than ArmTouch. Being a Dictionary, the indexer throws
    /// KeyNotFoundException for a frame not listed here, while TryGetValue returns false.
    /// </summary>
    internal static readonly Dictionary<EnemyFrameId, KraidArmComponentDefinition[]> FrameComponents =
        new()
        {
            [EnemyFrameId.KraidArmRaisedClawClosed] = RaisedClawClosed,
            [EnemyFrameId.KraidArmRaisedClawOpen] = RaisedClawOpen,
            [EnemyFrameId.KraidArmLoweringClawHooked] = LoweringClawHooked,
            [EnemyFrameId.KraidArmLevelClawHooked] = LevelClawHooked,
            [EnemyFrameId.KraidArmLevelClawHangingDown] = LevelClawHangingDown,
            [EnemyFrameId.KraidArmLevelClawCurlingUnder] = LevelClawCurlingUnder,
            [EnemyFrameId.KraidArmLevelClawTucked] = LevelClawTucked,
            [EnemyFrameId.KraidArmLevelClawTuckedTight] = LevelClawTuckedTight,
            [EnemyFrameId.KraidArmLevelClawFolded] = LevelClawFolded,
            [EnemyFrameId.KraidArmLevelClawFoldedFlat] = LevelClawFoldedFlat,
            [EnemyFrameId.KraidArmDroopingDiagonal] =
            [
                new(
                    Offset16<RoomPixels>.Zero,
                    KraidArmHitboxList.DroopingDiagonal
                ),
            ],
            [EnemyFrameId.KraidArmOutstretched] =
            [
                new(
                    Offset16<RoomPixels>.Zero,
                    KraidArmHitboxList.Outstretched
                ),
            ],
        };

    /// <summary>
    /// Each list maps to one KraidReactions value. Limb and connector lists use ArmTouch, while the
    /// three body lists plus DroopingDiagonal and Outstretched use BodyTouch. In every rectangle
    /// the first value is below the third and the second is below the fourth, as in (-13, -11, -3,
    /// -5). AsImmutableArray wraps each freshly built array without copying it, and since no other
    /// reference to that array exists, the contents can't change afterwards.
    /// </summary>
    internal static readonly IdentityTable<KraidArmHitboxList, KraidHitboxListDefinition> HitboxListShapes =
        new(
            new Dictionary<KraidArmHitboxList, KraidHitboxListDefinition>
            {
                [KraidArmHitboxList.LimbRaised] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-13, -11, -3, -5),
                        new EnemyHitboxRectangle(-9, -5, 1, 2),
                    ])),
                [KraidArmHitboxList.LimbRaisedOpen] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-16, -5, 1, 2),
                    ])),
                [KraidArmHitboxList.LimbLowering] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-9, -2, 1, 7),
                        new EnemyHitboxRectangle(-12, 3, -6, 12),
                    ])),
                [KraidArmHitboxList.LimbLevel] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-6, -1, 1, 14),
                    ])),
                [KraidArmHitboxList.LimbHanging] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-3, -2, 6, 9),
                        new EnemyHitboxRectangle(2, 7, 11, 11),
                    ])),
                [KraidArmHitboxList.LimbTucked] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-1, -4, 14, 4),
                    ])),
                [KraidArmHitboxList.LimbFolded] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-3, -7, 6, 2),
                        new EnemyHitboxRectangle(4, -12, 10, -1),
                    ])),
                [KraidArmHitboxList.ConnectorLowered] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-15, -5, 2, 4),
                    ])),
                [KraidArmHitboxList.ConnectorHanging] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-11, 2, -4, 10),
                        new EnemyHitboxRectangle(-6, -3, 3, 5),
                    ])),
                [KraidArmHitboxList.ConnectorTucked] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-4, -2, 3, 13),
                    ])),
                [KraidArmHitboxList.ConnectorRaised] = new(
                    KraidReactions.ArmTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-12, -12, -3, -3),
                        new EnemyHitboxRectangle(-6, -6, 3, 2),
                    ])),
                [KraidArmHitboxList.BodyBehindLoweredArm] = new(
                    KraidReactions.BodyTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-45, -9, 4, 8),
                    ])),
                [KraidArmHitboxList.BodyBehindLoweringArm] = new(
                    KraidReactions.BodyTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-28, -17, -12, 0),
                        new EnemyHitboxRectangle(-42, -23, -28, -6),
                    ])),
                [KraidArmHitboxList.BodyBehindRaisedArm] = new(
                    KraidReactions.BodyTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-22, -25, -8, -5),
                        new EnemyHitboxRectangle(-35, -35, -19, -17),
                    ])),
                [KraidArmHitboxList.DroopingDiagonal] = new(
                    KraidReactions.BodyTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-64, -48, -32, -16),
                    ])),
                [KraidArmHitboxList.Outstretched] = new(
                    KraidReactions.BodyTouch,
                    ImmutableCollectionsMarshal.AsImmutableArray(
                    [
                        new EnemyHitboxRectangle(-64, -4, 0, 4),
                    ])),
            });
}
