/*
 * Maps each Torizo animation frame to the collision hitboxes that are active while that frame is
 * shown. Every non-empty list holds exactly one EnemyCollisionHitbox. Each hitbox carries four
 * signed offsets, with Touch as its first reaction and one of two shot reactions as its second.
 * The hitbox lists are built once as static fields, and FrameHitboxes then points many frame ids
 * at the same shared instance. Left-facing frames use the unsuffixed lists and right-facing frames
 * use the ones ending in Right, so the two facings are tuned separately.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class TorizoCollisionDefinitions
{
    /// <summary>
    /// Holds zero hitboxes, so a frame mapped here offers nothing to touch or shoot. It is internal
    /// rather than private, so code elsewhere in the assembly can reuse this same instance instead
    /// of allocating its own empty list.
    /// </summary>
    internal static readonly TorizoHitboxList Empty = new(System.Array.Empty<EnemyCollisionHitbox>());

    /// <summary>
    /// The right-facing lists are not mirror images of the left-facing ones. SeatedBody spans -16
    /// to 16 across its first and third offsets, a gap of 32, while this one spans -15 to 13, a gap
    /// of 28. Edit each facing on its own terms.
    /// </summary>
    private static readonly TorizoHitboxList SeatedBodyRight = new(
        new EnemyCollisionHitbox(-15, -27, 13, 27, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// This differs from SeatedBodyRight only in its first offset, -13 against -15, which narrows
    /// that side by two units as the rise begins.
    /// </summary>
    private static readonly TorizoHitboxList RisingFromSeatBodyRight = new(
        new EnemyCollisionHitbox(-13, -27, 13, 27, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// Its second offset drops to -32 and its fourth grows to 33, so the box is taller than in the
    /// two seated stages before it.
    /// </summary>
    private static readonly TorizoHitboxList CrouchedBodyRight = new(
        new EnemyCollisionHitbox(-14, -32, 13, 33, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The fourth offset keeps growing through the rising sequence: 27, 27, 33 and 39 here, then 47
    /// in the next stage.
    /// </summary>
    private static readonly TorizoHitboxList HalfRisenBodyRight = new(
        new EnemyCollisionHitbox(-14, -35, 11, 39, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The first offset jumps from -14 to -6 at this stage, which pulls that side in by eight units
    /// compared with HalfRisenBodyRight.
    /// </summary>
    private static readonly TorizoHitboxList NearlyUprightBodyRight = new(
        new EnemyCollisionHitbox(-6, -42, 13, 47, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The second reaction is still StandUpSitDownShot, so hits during the upright stepping frame
    /// go through the same reaction as the seated stages rather than through Shot.
    /// </summary>
    private static readonly TorizoHitboxList UprightSteppingBodyRight = new(
        new EnemyCollisionHitbox(-7, -41, 11, 47, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The third offset is 22, the largest of any right-facing list. The span from -8 to 22 is 30
    /// units wide, while UprightSteppingBodyRight spans only 18 units, from -7 to 11.
    /// </summary>
    private static readonly TorizoHitboxList UprightWideStanceBodyRight = new(
        new EnemyCollisionHitbox(-8, -41, 22, 47, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// This is the first right-facing list whose second reaction is Shot rather than
    /// StandUpSitDownShot. From here on, shots use the ordinary reaction. Four of the five stages
    /// in each right-facing walk cycle map to this list.
    /// </summary>
    private static readonly TorizoHitboxList ActiveBodyRight = new(
        new EnemyCollisionHitbox(-10, -38, 13, 23, TorizoReactions.Touch, TorizoReactions.Shot));
    /// <summary>
    /// Right-facing frames use this list for the Lifting stage of each walk cycle and for every
    /// spewing and arm frame.
    /// </summary>
    private static readonly TorizoHitboxList StandingBodyRight = new(
        new EnemyCollisionHitbox(-9, -40, 16, 25, TorizoReactions.Touch, TorizoReactions.Shot));
    /// <summary>
    /// Its fourth offset is 14, smaller than in either the standing list (25) or the active list
    /// (23). All three right-facing jump frames share this single instance.
    /// </summary>
    private static readonly TorizoHitboxList JumpBackBodyRight = new(
        new EnemyCollisionHitbox(-8, -37, 15, 14, TorizoReactions.Touch, TorizoReactions.Shot));
    /// <summary>
    /// The left-facing counterpart of SeatedBodyRight. Its first and third offsets are symmetric,
    /// at -16 and 16.
    /// </summary>
    private static readonly TorizoHitboxList SeatedBody = new(
        new EnemyCollisionHitbox(-16, -27, 16, 27, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The second offset stays at -27 and the fourth at 27 from the seated stage. Only the
    /// horizontal pair of offsets, -14 and 13, changes.
    /// </summary>
    private static readonly TorizoHitboxList RisingFromSeatBody = new(
        new EnemyCollisionHitbox(-14, -27, 13, 27, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The third offset shrinks to 9 here, while in CrouchedBodyRight it is 13, another point where
    /// the two facings diverge.
    /// </summary>
    private static readonly TorizoHitboxList CrouchedBody = new(
        new EnemyCollisionHitbox(-13, -34, 9, 33, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The fourth offset is 39, the same as in HalfRisenBodyRight. The first three offsets differ
    /// between the two facings.
    /// </summary>
    private static readonly TorizoHitboxList HalfRisenBody = new(
        new EnemyCollisionHitbox(-11, -38, 11, 39, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The fourth offset is 47, the same as the right-facing nearly-upright list, but the first
    /// offset is -15 instead of -6.
    /// </summary>
    private static readonly TorizoHitboxList NearlyUprightBody = new(
        new EnemyCollisionHitbox(-15, -44, 8, 47, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// Unlike the right-facing sequence, the fourth offset falls back from 47 to 24 at this stage,
    /// and the third offset drops to 3.
    /// </summary>
    private static readonly TorizoHitboxList UprightSteppingBody = new(
        new EnemyCollisionHitbox(-18, -43, 3, 24, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The fourth offset shrinks further, to 15. This is the last left-facing list that uses
    /// StandUpSitDownShot as its second reaction.
    /// </summary>
    private static readonly TorizoHitboxList UprightWideStanceBody = new(
        new EnemyCollisionHitbox(-17, -42, 5, 15, TorizoReactions.Touch, TorizoReactions.StandUpSitDownShot));
    /// <summary>
    /// The left-facing list for the four non-Lifting stages of each walk cycle. Shots here go
    /// through the ordinary Shot reaction.
    /// </summary>
    private static readonly TorizoHitboxList ActiveBody = new(
        new EnemyCollisionHitbox(-15, -39, 7, 21, TorizoReactions.Touch, TorizoReactions.Shot));
    /// <summary>
    /// Its fourth offset is 9, the smallest of any hitbox in this class. It is shared by the
    /// left-facing JumpCrouch, Springing and Leaping frames.
    /// </summary>
    private static readonly TorizoHitboxList JumpBackBody = new(
        new EnemyCollisionHitbox(-18, -38, 7, 9, TorizoReactions.Touch, TorizoReactions.Shot));
    /// <summary>
    /// This is declared after JumpBackBody, but it is still initialized before FrameHitboxes
    /// because it appears earlier in the text. Left-facing Lifting, spewing and arm frames all map
    /// here.
    /// </summary>
    private static readonly TorizoHitboxList StandingBody = new(
        new EnemyCollisionHitbox(-18, -37, 7, 18, TorizoReactions.Touch, TorizoReactions.Shot));

    /// <summary>
    /// Static field initializers in one declaration run in textual order, so this table must stay
    /// below every list it references, or those entries would be stored as null. Across the parts
    /// of a partial class, that order is not specified. The initializer assigns through the
    /// indexer, so a repeated key silently keeps its last value instead of throwing. A frame id
    /// with no entry makes the indexer throw KeyNotFoundException, while TryGetValue returns false.
    /// Because the field is only readonly, other code can still add or replace entries.
    /// </summary>
    internal static readonly Dictionary<EnemyFrameId, TorizoHitboxList> FrameHitboxes =
        new Dictionary<EnemyFrameId, TorizoHitboxList>
        {
            [EnemyFrameId.BombTorizoDormant] = Empty,
            [EnemyFrameId.TorizoFacingViewer] = Empty,
            [EnemyFrameId.TorizoFacingLeftWalkingRightLegLifting] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftWalkingRightLegSwinging] = ActiveBody,
            [EnemyFrameId.TorizoFacingLeftWalkingRightLegReaching] = ActiveBody,
            [EnemyFrameId.TorizoFacingLeftWalkingRightLegPlanting] = ActiveBody,
            [EnemyFrameId.TorizoFacingLeftWalkingRightLegPlanted] = ActiveBody,
            [EnemyFrameId.TorizoFacingLeftWalkingLeftLegLifting] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftWalkingLeftLegSwinging] = ActiveBody,
            [EnemyFrameId.TorizoFacingLeftWalkingLeftLegReaching] = ActiveBody,
            [EnemyFrameId.TorizoFacingLeftWalkingLeftLegPlanting] = ActiveBody,
            [EnemyFrameId.TorizoFacingLeftWalkingLeftLegPlanted] = ActiveBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingHeadLowered] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingHeadRaised] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingMouthOpening] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingArmThrust] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingArmRaised] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingArmDrawnBack] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingHeadLowered] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingHeadRaised] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingMouthOpening] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingArmThrust] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingArmRaised] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingArmDrawnBack] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmDown] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmLifting] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmLevel] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmRaised] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmOverhead] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmDown] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmLifting] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmLevel] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmRaised] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmOverhead] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmDown] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmLifting] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmLevel] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmRaised] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmOverhead] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmDown] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmLifting] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmLevel] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmRaised] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmOverhead] = StandingBody,
            [EnemyFrameId.TorizoFacingLeftSeated] = SeatedBody,
            [EnemyFrameId.TorizoFacingLeftRisingFromSeat] = RisingFromSeatBody,
            [EnemyFrameId.TorizoFacingLeftCrouched] = CrouchedBody,
            [EnemyFrameId.TorizoFacingLeftHalfRisen] = HalfRisenBody,
            [EnemyFrameId.TorizoFacingLeftNearlyUpright] = NearlyUprightBody,
            [EnemyFrameId.TorizoFacingLeftUprightStepping] = UprightSteppingBody,
            [EnemyFrameId.TorizoFacingLeftUprightWideStance] = UprightWideStanceBody,
            [EnemyFrameId.TorizoFacingRightWalkingLeftLegLifting] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightWalkingLeftLegSwinging] = ActiveBodyRight,
            [EnemyFrameId.TorizoFacingRightWalkingLeftLegReaching] = ActiveBodyRight,
            [EnemyFrameId.TorizoFacingRightWalkingLeftLegPlanting] = ActiveBodyRight,
            [EnemyFrameId.TorizoFacingRightWalkingLeftLegPlanted] = ActiveBodyRight,
            [EnemyFrameId.TorizoFacingRightWalkingRightLegLifting] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightWalkingRightLegSwinging] = ActiveBodyRight,
            [EnemyFrameId.TorizoFacingRightWalkingRightLegReaching] = ActiveBodyRight,
            [EnemyFrameId.TorizoFacingRightWalkingRightLegPlanting] = ActiveBodyRight,
            [EnemyFrameId.TorizoFacingRightWalkingRightLegPlanted] = ActiveBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingHeadLowered] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingHeadRaised] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingMouthOpening] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingArmThrust] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingArmRaised] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingArmDrawnBack] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardSpewingHeadLowered] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardSpewingHeadRaised] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardSpewingMouthOpening] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardSpewingArmThrust] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardSpewingArmRaised] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardSpewingArmDrawnBack] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmDown] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmLifting] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmLevel] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmRaised] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmOverhead] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmDown] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmLifting] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmLevel] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmRaised] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmOverhead] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardNearArmDown] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardNearArmLifting] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardNearArmLevel] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardNearArmRaised] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardNearArmOverhead] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardFarArmDown] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardFarArmLifting] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardFarArmLevel] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardFarArmRaised] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightRightFootForwardFarArmOverhead] = StandingBodyRight,
            [EnemyFrameId.TorizoFacingRightSeated] = SeatedBodyRight,
            [EnemyFrameId.TorizoFacingRightRisingFromSeat] = RisingFromSeatBodyRight,
            [EnemyFrameId.TorizoFacingRightCrouched] = CrouchedBodyRight,
            [EnemyFrameId.TorizoFacingRightHalfRisen] = HalfRisenBodyRight,
            [EnemyFrameId.TorizoFacingRightNearlyUpright] = NearlyUprightBodyRight,
            [EnemyFrameId.TorizoFacingRightUprightStepping] = UprightSteppingBodyRight,
            [EnemyFrameId.TorizoFacingRightUprightWideStance] = UprightWideStanceBodyRight,
            [EnemyFrameId.TorizoFacingLeftJumpCrouch] = JumpBackBody,
            [EnemyFrameId.TorizoFacingLeftSpringing] = JumpBackBody,
            [EnemyFrameId.TorizoFacingLeftLeaping] = JumpBackBody,
            [EnemyFrameId.TorizoFacingRightJumpCrouch] = JumpBackBodyRight,
            [EnemyFrameId.TorizoFacingRightSpringing] = JumpBackBodyRight,
            [EnemyFrameId.TorizoFacingRightLeaping] = JumpBackBodyRight
        };
}
