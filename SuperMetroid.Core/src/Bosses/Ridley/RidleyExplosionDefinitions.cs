/*
 * Static tables describing how Ridley's body comes apart when defeated. Fragment motion uses a
 * drag and a gravity of 1/64 pixel each, plus two RandomSpeed settings: one spans zero to 1/16
 * pixel and the other zero to one whole pixel. BreakupOrder lists the twelve parts.
 * LifetimeUpdates gives each part its lifetime in updates, and TailFrames picks the link picture
 * for the tail pieces. BodyParts gives the other five parts an origin offset and a left- and
 * right-facing frame, taking the legs, head and torso origins from RidleyCollisionDefinitions.
 * Each dictionary is frozen once when the class initializes and is read-only afterwards.
 */
using System.Collections.Frozen;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Defines every local part piece of Ridley's defeat explosion.
/// </summary>
internal static partial class RidleyExplosionDefinitions
{
    // 80667c
    internal static readonly SuperMetroid.Core.Spatial.SignedEightEight BreakupFragmentDrag =
        SuperMetroid.Core.Spatial.SignedEightEight.FromPixelFraction(1, 64);

    // 80667e
    internal static readonly SuperMetroid.Core.Spatial.SignedEightEight BreakupFragmentGravity =
        SuperMetroid.Core.Spatial.SignedEightEight.FromPixelFraction(1, 64);

    // 809bca
    internal static readonly SuperMetroid.Core.Compatibility.RandomSpeed FragmentSpeedFraction =
        new(
            SuperMetroid.Core.Compatibility.RidleyRandomRolls.FragmentSpeedSixteenths,
            SuperMetroid.Core.Spatial.SignedEightEight.Zero,
            SuperMetroid.Core.Spatial.SignedEightEight.FromPixelFraction(1, 16));

    // 809bc6
    internal static readonly SuperMetroid.Core.Compatibility.RandomSpeed FragmentSpeedWholePixel =
        new(
            SuperMetroid.Core.Compatibility.RandomSampleField.SecondOf(2),
            SuperMetroid.Core.Spatial.SignedEightEight.Zero,
            SuperMetroid.Core.Spatial.SignedEightEight.FromPixels(1));

    /// <summary>
    /// Twelve entries, each part exactly once. The tail comes first, from TailTip down to TailBase,
    /// followed by Wings, Legs, Torso, OpenHeadAndNeck and Claw. The same twelve parts are the keys
    /// of LifetimeUpdates, whose values follow a different order. They step by 8 from Wings 41,
    /// Legs 49, OpenHeadAndNeck 57 and Claw 65, then TailBase 73 up through TailTip 121, with Torso
    /// last at 129. So TailTip, first here, outlives every part except the torso, and Wings, eighth
    /// here, has the shortest lifetime.
    /// </summary>
    internal static readonly RidleyExplosionPart[] BreakupOrder =
    [
        // 8097b9 RIDLEY_FRAME_TAIL_BREAKOFF_TIP, then its links from tip to base.
        RidleyExplosionPart.TailTip,
        RidleyExplosionPart.TailInnerJoint,
        RidleyExplosionPart.TailFourthShaftLink,
        RidleyExplosionPart.TailThirdShaftLink,
        RidleyExplosionPart.TailSecondShaftLink,
        RidleyExplosionPart.TailFirstShaftLink,
        RidleyExplosionPart.TailBase,

        // 80965b RIDLEY_FRAME_BREAKUP_WINGS
        RidleyExplosionPart.Wings,

        // 80966c RIDLEY_FRAME_BREAKUP_LEGS
        RidleyExplosionPart.Legs,

        RidleyExplosionPart.Torso,

        // 809631 RIDLEY_FRAME_BREAKUP_OPEN_HEAD_AND_NECK
        RidleyExplosionPart.OpenHeadAndNeck,

        // 80961d RIDLEY_FRAME_BREAKUP_CLAW
        RidleyExplosionPart.Claw,
    ];

    // 80a910/80a920, indexed by part.
    internal static readonly System.Collections.Frozen.FrozenDictionary<RidleyExplosionPart, int> LifetimeUpdates =
        new System.Collections.Generic.Dictionary<RidleyExplosionPart, int>
        {
            [RidleyExplosionPart.TailBase] = 73,
            [RidleyExplosionPart.TailFirstShaftLink] = 81,
            [RidleyExplosionPart.TailSecondShaftLink] = 89,
            [RidleyExplosionPart.TailThirdShaftLink] = 97,
            [RidleyExplosionPart.TailFourthShaftLink] = 105,
            [RidleyExplosionPart.TailInnerJoint] = 113,
            [RidleyExplosionPart.TailTip] = 121,
            [RidleyExplosionPart.Wings] = 41,
            [RidleyExplosionPart.Legs] = 49,
            [RidleyExplosionPart.OpenHeadAndNeck] = 57,
            [RidleyExplosionPart.Claw] = 65,
            [RidleyExplosionPart.Torso] = 129,
        }.ToFrozenDictionary();

    /// <summary>
    /// Only six tail parts have an entry; TailTip and every non-tail part are absent. Reading those
    /// keys with the indexer throws KeyNotFoundException, so lookups for them need TryGetValue or
    /// ContainsKey. Neighbouring links share pictures in pairs: TailBase and TailFirstShaftLink use
    /// RidleyTailBaseLink, the second and third shaft links use RidleyTailMiddleLink, and
    /// TailFourthShaftLink and TailInnerJoint use RidleyTailOuterLink. Three frames therefore cover
    /// the six pieces.
    /// </summary>
    internal static readonly System.Collections.Frozen.FrozenDictionary<RidleyExplosionPart, SuperMetroid.Core.Enemies.Artwork.EnemyFrameId> TailFrames =
        new System.Collections.Generic.Dictionary<RidleyExplosionPart, SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>
        {
            [RidleyExplosionPart.TailBase] = SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyTailBaseLink,
            [RidleyExplosionPart.TailFirstShaftLink] = SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyTailBaseLink,
            [RidleyExplosionPart.TailSecondShaftLink] = SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyTailMiddleLink,
            [RidleyExplosionPart.TailThirdShaftLink] = SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyTailMiddleLink,
            [RidleyExplosionPart.TailFourthShaftLink] = SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyTailOuterLink,
            [RidleyExplosionPart.TailInnerJoint] = SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyTailOuterLink,
        }.ToFrozenDictionary();

    // 809842/80987c/809842 begin at the listed offset, relative to xFacing at case start.
    // In FacingLeft, the positive tail and arm offsets mirror the picture across the segment origin.
    internal static readonly System.Collections.Frozen.FrozenDictionary<RidleyExplosionPart, RidleyExplosionBodyPartDefinition> BodyParts =
        new System.Collections.Generic.Dictionary<RidleyExplosionPart, RidleyExplosionBodyPartDefinition>
        {
            [RidleyExplosionPart.Wings] = new(
                new SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>(0, 0),
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyWingFacingLeftRaised,
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyWingFacingRightRaised),
            [RidleyExplosionPart.Legs] = new(
                RidleyCollisionDefinitions.LeftLegsOrigin,
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyBreakupLegsLeft,
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyBreakupLegsRight),
            [RidleyExplosionPart.OpenHeadAndNeck] = new(
                RidleyCollisionDefinitions.LeftHeadOrigin,
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyBreakupOpenHeadAndNeckLeft,
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyBreakupOpenHeadAndNeckRight),
            [RidleyExplosionPart.Torso] = new(
                RidleyCollisionDefinitions.LeftTorsoOrigin,
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyBreakupTorsoLeft,
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyBreakupTorsoRight),
            [RidleyExplosionPart.Claw] = new(
                new SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>(8, 7),
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyBreakupClawLeft,
                SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.RidleyBreakupClawRight),
        }.ToFrozenDictionary();
}
