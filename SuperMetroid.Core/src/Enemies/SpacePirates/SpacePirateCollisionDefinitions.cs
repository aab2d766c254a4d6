/*
 * Builds a static lookup from decoded space pirate animation frame ids to the hitboxes active on
 * each frame. Each box pairs four signed offsets with a reaction for contact and a reaction for
 * shots. Reaction values are read once from SpacePirateReactions into private fields. Named arrays
 * built from them cover poses that several frames share. The Frames table then gives each frame id
 * either one of those shared arrays or its own inline array. Everything is set up by static
 * initializers, so the textual order of the declarations matters.
 */
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// Space pirate damage hitboxes per decoded frame. Gold ninja pirate bodies
/// use the gold-specific shot reactions, split into vulnerable and invincible
/// hitboxes.
/// </summary>
internal static partial class SpacePirateCollisionDefinitions
{
    /// <summary>
    /// Compile-time constant of 10. C# copies a const's value into each place that reads it when
    /// that code is compiled, so a change here reaches other code only after that code is rebuilt.
    /// Nothing in the hitbox data of this file depends on it.
    /// </summary>
    internal const int ReflectInvincibility = 10;

    /// <summary>
    /// Alias for the pirate contact reaction. Every box below except the PointAtOrigin placeholder
    /// passes Touch as its contact reaction, so only the shot reaction differs from box to box.
    /// Static field and static auto-property initializers in one file run top to bottom, so these
    /// four fields must stay above the hitbox arrays and Frames. If they were moved below, the
    /// arrays would be built while the fields still held their default values.
    /// </summary>
    private static readonly EnemyReaction Touch = SpacePirateReactions.Touch;
    /// <summary>
    /// Plain shot reaction with no gold-specific handling. It is used on every box of every wall
    /// pirate frame, on both tucked-jump frames, on both dive-kick frames, and on both leap-crouch
    /// frames. Elsewhere it shares frames with the two gold reactions, so a single frame can react
    /// to shots in more than one way depending on which box is hit.
    /// </summary>
    private static readonly EnemyReaction Shot = SpacePirateReactions.Shot;
    /// <summary>
    /// The shot reaction is chosen per box, not per frame, and this one never appears on a
    /// single-box frame. In two-box walking and running frames it sits on the box with the smaller
    /// second value, for example -16 against 0 in RightStrideHitboxes. In WalkingPirateFlinchLeft
    /// and Right it is on the second, side box (-18 to -7 or 6 to 17 in the first and third
    /// values), while the main body box uses Shot.
    /// </summary>
    private static readonly EnemyReaction GoldVulnerableShot
        = SpacePirateReactions.GoldNinjaVulnerableHitboxShot;
    /// <summary>
    /// This reaction covers every box of the spin, ready-stance, crouch, claw-raised,
    /// claw-overhead, upright, kick and ninja flinch frames. It also covers every box of the three
    /// ninja looking or facing-viewer frames. On walking pirate standing, claws and firing frames
    /// it appears only on the lower box (-7, 3, 6, 33). Switching a shared array to another
    /// reaction changes it for every frame id that points at that array.
    /// </summary>
    private static readonly EnemyReaction GoldInvincibleShot
        = SpacePirateReactions.GoldNinjaInvincibleHitboxShot;

    /// <summary>
    /// Shared by all sixteen spinning frames, eight turn angles for each facing, as one array
    /// instance. The box does not change with the turn angle, so each spin frame reacts
    /// identically. Its first and third values differ by 21 (-11 to 10) and its second and fourth
    /// by 23 (-13 to 10). A single GoldInvincibleShot box means the whole spinning pose uses that
    /// reaction.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] SpinHitboxes =
    [
        new EnemyCollisionHitbox(
            -11, -13, 10, 10, Touch, GoldInvincibleShot),
    ];

    /// <summary>
    /// Shared by the six ready frames: feet close, apart and wide, facing left and right. It is one
    /// box spanning -7 to 6 and -16 to 33, so neither foot spacing nor facing changes the hitbox.
    /// Its span of 49 between the second and fourth values is one more than the 48 covered jointly
    /// by the two ClawOverheadHitboxes boxes (-16 to 3 and 3 to 33).
    /// </summary>
    private static readonly EnemyCollisionHitbox[] ReadyStanceHitboxes =
    [
        new EnemyCollisionHitbox(
            -7, -16, 6, 33, Touch, GoldInvincibleShot),
    ];

    /// <summary>
    /// Used by both tucked-jump frames. The same rectangle (-7, -19, 6, 16) is repeated inline as
    /// the first box of both dive-kick frames. Those frames add a second box for the extended
    /// reach, -33 to -7 facing left and 6 to 31 facing right. All of these use plain Shot, so the
    /// gold reactions do not apply in this airborne pose.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] TuckedJumpHitboxes =
    [
        new EnemyCollisionHitbox(
            -7, -19, 6, 16, Touch, Shot),
    ];

    /// <summary>
    /// Referenced by three frames: walking left far-leg passing, walking left near-leg passing, and
    /// ninja running left near-leg passing. Both boxes use Shot. The small upper box (-12 to 1, -16
    /// to 3) is the same rectangle the other left-facing stride arrays use. Only the lower box
    /// shifts between strides: here -7 to 6, while the planting and lifting arrays use -5 to 8.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] LeftLegPassingHitboxes =
    [
        new EnemyCollisionHitbox(
            -12, -16, 1, 3, Touch, Shot),
        new EnemyCollisionHitbox(
            -7, 0, 6, 30, Touch, Shot),
    ];

    /// <summary>
    /// Referenced by walking left far-leg planting and walking left near-leg back. Its rectangles
    /// are identical to LeftLegLiftingHitboxes, and the only difference is that the upper box uses
    /// GoldInvincibleShot instead of Shot. Because the two arrays are separate instances, changing
    /// the reaction here leaves the lifting frames untouched. Merging them would change the gold
    /// shot behaviour of those frames.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] LeftLegPlantingHitboxes =
    [
        new EnemyCollisionHitbox(
            -12, -16, 1, 3, Touch, GoldInvincibleShot),
        new EnemyCollisionHitbox(
            -5, 0, 8, 30, Touch, Shot),
    ];

    /// <summary>
    /// Referenced by walking left near-leg lifting and ninja running left near-leg lifting. Both
    /// boxes use Shot. The rectangles are the same as in LeftLegPlantingHitboxes: upper -12, -16,
    /// 1, 3 and lower -5, 0, 8, 30. The lower box covers 30 between its second and fourth values,
    /// starting at 0, directly below the upper box, which ends at 3.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] LeftLegLiftingHitboxes =
    [
        new EnemyCollisionHitbox(
            -12, -16, 1, 3, Touch, Shot),
        new EnemyCollisionHitbox(
            -5, 0, 8, 30, Touch, Shot),
    ];

    /// <summary>
    /// Used by eight ninja frames: crouch, claws ready, claw drawn back and claw swung forward, for
    /// each facing. Both boxes use GoldInvincibleShot. The upper box runs from -14 to 5 and
    /// overlaps the lower box, which starts at 3, by 2. The claw arrays below keep the same lower
    /// box and the same span of 19 for the upper box, only moving it. Crouch uses -14 to 5, raised
    /// high -15 to 4, overhead -16 to 3, and upright -12 to 7.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] CrouchHitboxes =
    [
        new EnemyCollisionHitbox(
            -7, -14, 6, 5, Touch, GoldInvincibleShot),
        new EnemyCollisionHitbox(
            -7, 3, 6, 33, Touch, GoldInvincibleShot),
    ];

    /// <summary>
    /// Used by the two claw-raised-high frames. The upper box sits one unit lower in both second
    /// and fourth values than in ClawOverheadHitboxes (-15 to 4 against -16 to 3), and one unit
    /// higher than in CrouchHitboxes. The lower box and both GoldInvincibleShot reactions match the
    /// crouch set, so only the upper box's position distinguishes this pose.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] ClawRaisedHighHitboxes =
    [
        new EnemyCollisionHitbox(
            -7, -15, 6, 4, Touch, GoldInvincibleShot),
        new EnemyCollisionHitbox(
            -7, 3, 6, 33, Touch, GoldInvincibleShot),
    ];

    /// <summary>
    /// Used by four frames: claw raised overhead facing each way, and ninja standing facing each
    /// way. Its rectangles are identical to ClawsUpHitboxes, but both boxes here use
    /// GoldInvincibleShot, while the walking pirate claws-up set uses Shot on the upper box. That
    /// difference is why the two arrays are kept as separate instances.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] ClawOverheadHitboxes =
    [
        new EnemyCollisionHitbox(
            -7, -16, 6, 3, Touch, GoldInvincibleShot),
        new EnemyCollisionHitbox(
            -7, 3, 6, 33, Touch, GoldInvincibleShot),
    ];

    /// <summary>
    /// Used by the two upright, claws-lowered frames. Its upper box is placed lowest of the claw
    /// family, from -12 to 7 in the second and fourth values. That makes it overlap the lower box
    /// (starting at 3) by 4, against 2 for the crouch set and 0 for the overhead set.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] UprightClawsLoweredHitboxes =
    [
        new EnemyCollisionHitbox(
            -7, -12, 6, 7, Touch, GoldInvincibleShot),
        new EnemyCollisionHitbox(
            -7, 3, 6, 33, Touch, GoldInvincibleShot),
    ];

    /// <summary>
    /// Shared by seven right-facing stride frames: walking right far-leg back, lifting, passing and
    /// planting, walking right near-leg lifting, and ninja running right far-leg and near-leg
    /// lifting. The upper box spans -2 to 11 rather than the -12 to 1 used facing left. Unlike
    /// several left-facing strides, it uses GoldVulnerableShot. The lower box spans -7 to 6, the
    /// same as LeftLegPassingHitboxes.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] RightStrideHitboxes =
    [
        new EnemyCollisionHitbox(
            -2, -16, 11, 3, Touch, GoldVulnerableShot),
        new EnemyCollisionHitbox(
            -7, 0, 6, 30, Touch, Shot),
    ];

    /// <summary>
    /// Referenced by walking right near-leg passing, walking right near-leg planting, and ninja
    /// running right near-leg passing. The upper box and its GoldVulnerableShot reaction are the
    /// same as in RightStrideHitboxes. The lower box is shifted by one in the first value (-6 to 7
    /// instead of -7 to 6), giving a span of 13 in both arrays.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] RightLegPassingHitboxes =
    [
        new EnemyCollisionHitbox(
            -2, -16, 11, 3, Touch, GoldVulnerableShot),
        new EnemyCollisionHitbox(
            -6, 0, 7, 30, Touch, Shot),
    ];

    /// <summary>
    /// Used by eight walking pirate frames: standing, claws lifting, claws forward and claws
    /// raised, for each facing. The upper box (-7, -16, 6, 3) takes plain Shot while the lower box
    /// takes GoldInvincibleShot. The leaning and firing variants are written inline instead because
    /// their upper boxes move off centre, for example -9 to 4 facing left and -5 to 8 facing right
    /// when firing.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] ClawsUpHitboxes =
    [
        new EnemyCollisionHitbox(
            -7, -16, 6, 3, Touch, Shot),
        new EnemyCollisionHitbox(
            -7, 3, 6, 33, Touch, GoldInvincibleShot),
    ];

    /// <summary>
    /// Used by the two leap-crouch frames. Its rectangles are identical to CrouchHitboxes (-14 to 5
    /// above, 3 to 33 below), but both boxes use plain Shot instead of GoldInvincibleShot. The pose
    /// therefore looks the same for collision yet reacts to shots differently from the crouch
    /// frames, and that difference is why it is a separate array.
    /// </summary>
    private static readonly EnemyCollisionHitbox[] LeapCrouchHitboxes =
    [
        new EnemyCollisionHitbox(
            -7, -14, 6, 5, Touch, Shot),
        new EnemyCollisionHitbox(
            -7, 3, 6, 33, Touch, Shot),
    ];

    /// <summary>
    /// Each index initializer calls the table's indexer setter with a frame id and either an inline
    /// collection expression or one of the shared arrays above, in the order written. A shared
    /// array is one instance referenced by every id it is assigned to, so editing its elements
    /// affects all of them. PointAtOrigin alone gets a zero-size box with
    /// EnemyReaction.OrdinaryTouch and OrdinaryShot. Frames hold one to three boxes, and in every
    /// entry the third value is at least the first and the fourth at least the second. For example,
    /// the looking frames' head box runs from -31 to -12.
    /// </summary>
    internal static EnemyFrameCollision<EnemyCollisionHitbox> Frames { get; } =
        new()
        {
            [EnemyFrameId.PointAtOrigin] =
            [
                new EnemyCollisionHitbox(
                    0, 0, 0, 0, EnemyReaction.OrdinaryTouch,
                    EnemyReaction.OrdinaryShot),
            ],

            // Wall pirate.
            [EnemyFrameId.WallPirateOnLeftWallLegsHanging] =
            [
                new EnemyCollisionHitbox(
                    -17, -8, 0, 30, Touch, Shot),
                new EnemyCollisionHitbox(
                    -18, -19, 6, 0, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnLeftWallKneesBending] =
            [
                new EnemyCollisionHitbox(
                    -16, -5, -1, 25, Touch, Shot),
                new EnemyCollisionHitbox(
                    -18, -19, 6, 0, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnLeftWallKneesTucked] =
            [
                new EnemyCollisionHitbox(
                    -15, -6, 0, 23, Touch, Shot),
                new EnemyCollisionHitbox(
                    -18, -19, 6, 0, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnLeftWallLegsPushing] =
            [
                new EnemyCollisionHitbox(
                    -18, -19, 6, 0, Touch, Shot),
                new EnemyCollisionHitbox(
                    -15, 0, -1, 30, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnLeftWallLegsStretched] =
            [
                new EnemyCollisionHitbox(
                    -18, -19, 6, 0, Touch, Shot),
                new EnemyCollisionHitbox(
                    -14, 0, 4, 30, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnLeftWallClawsTogether] =
            [
                new EnemyCollisionHitbox(
                    -15, -21, 14, 4, Touch, Shot),
                new EnemyCollisionHitbox(
                    -17, -8, 0, 30, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnLeftWallClawsSpread] =
            [
                new EnemyCollisionHitbox(
                    -15, -21, 15, 1, Touch, Shot),
                new EnemyCollisionHitbox(
                    -14, 0, 4, 30, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateReachingForRightWall] =
            [
                new EnemyCollisionHitbox(
                    -10, -21, 19, 22, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateCurledLeapingRight] =
            [
                new EnemyCollisionHitbox(
                    -8, -19, 18, 16, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnRightWallLegsHanging] =
            [
                new EnemyCollisionHitbox(
                    -1, 0, 15, 30, Touch, Shot),
                new EnemyCollisionHitbox(
                    -9, -23, 17, 0, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnRightWallKneesBending] =
            [
                new EnemyCollisionHitbox(
                    0, 0, 15, 25, Touch, Shot),
                new EnemyCollisionHitbox(
                    -9, -19, 16, 0, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnRightWallKneesTucked] =
            [
                new EnemyCollisionHitbox(
                    -2, 0, 15, 23, Touch, Shot),
                new EnemyCollisionHitbox(
                    -9, -19, 17, 0, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnRightWallLegsPushing] =
            [
                new EnemyCollisionHitbox(
                    -9, -19, 16, 0, Touch, Shot),
                new EnemyCollisionHitbox(
                    -2, 0, 15, 30, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnRightWallLegsStretched] =
            [
                new EnemyCollisionHitbox(
                    -9, -19, 17, 0, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 0, 15, 30, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnRightWallClawsTogether] =
            [
                new EnemyCollisionHitbox(
                    -15, -19, 15, 0, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 2, 15, 32, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateOnRightWallClawsSpread] =
            [
                new EnemyCollisionHitbox(
                    -15, -19, 14, 3, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 2, 15, 32, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateReachingForLeftWall] =
            [
                new EnemyCollisionHitbox(
                    -20, -19, 10, 25, Touch, Shot),
            ],
            [EnemyFrameId.WallPirateCurledLeapingLeft] =
            [
                new EnemyCollisionHitbox(
                    -20, -19, 6, 16, Touch, Shot),
            ],

            [EnemyFrameId.WalkingPirateWalkingLeftFarLegBack] =
            [
                new EnemyCollisionHitbox(
                    -12, -16, 1, 3, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -11, 0, 8, 30, Touch, Shot),
            ],
            [EnemyFrameId.WalkingPirateWalkingLeftFarLegLifting] =
            [
                new EnemyCollisionHitbox(
                    -12, -16, 1, 3, Touch, Shot),
                new EnemyCollisionHitbox(
                    -11, 0, 8, 30, Touch, Shot),
            ],
            [EnemyFrameId.WalkingPirateWalkingLeftFarLegPassing] =
                LeftLegPassingHitboxes,
            [EnemyFrameId.WalkingPirateWalkingLeftFarLegPlanting] =
                LeftLegPlantingHitboxes,
            [EnemyFrameId.WalkingPirateWalkingLeftNearLegBack] =
                LeftLegPlantingHitboxes,
            [EnemyFrameId.WalkingPirateWalkingLeftNearLegLifting] =
                LeftLegLiftingHitboxes,
            [EnemyFrameId.WalkingPirateWalkingLeftNearLegPassing] =
                LeftLegPassingHitboxes,
            [EnemyFrameId.WalkingPirateWalkingLeftNearLegPlanting] =
            [
                new EnemyCollisionHitbox(
                    -12, -16, 1, 3, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -7, 0, 6, 30, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateCrouchFacingLeft] = CrouchHitboxes,
            [EnemyFrameId.NinjaPirateClawsReadyFacingLeft] = CrouchHitboxes,
            [EnemyFrameId.NinjaPirateClawDrawnBackFacingLeft] = CrouchHitboxes,
            [EnemyFrameId.NinjaPirateClawRaisedHighFacingLeft] =
                ClawRaisedHighHitboxes,
            [EnemyFrameId.NinjaPirateClawRaisedOverheadFacingLeft] =
                ClawOverheadHitboxes,
            [EnemyFrameId.NinjaPirateClawSwungForwardFacingLeft] = CrouchHitboxes,
            [EnemyFrameId.NinjaPirateClawsSweptDownFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -7, -13, 6, 6, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateUprightClawsLoweredFacingLeft] =
                UprightClawsLoweredHitboxes,
            [EnemyFrameId.WalkingPirateWalkingRightFarLegBack] =
                RightStrideHitboxes,
            [EnemyFrameId.WalkingPirateWalkingRightFarLegLifting] =
                RightStrideHitboxes,
            [EnemyFrameId.WalkingPirateWalkingRightFarLegPassing] =
                RightStrideHitboxes,
            [EnemyFrameId.WalkingPirateWalkingRightFarLegPlanting] =
                RightStrideHitboxes,
            [EnemyFrameId.WalkingPirateWalkingRightNearLegBack] =
            [
                new EnemyCollisionHitbox(
                    -2, -16, 11, 3, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -8, -1, 5, 30, Touch, Shot),
            ],
            [EnemyFrameId.WalkingPirateWalkingRightNearLegLifting] =
                RightStrideHitboxes,
            [EnemyFrameId.WalkingPirateWalkingRightNearLegPassing] =
                RightLegPassingHitboxes,
            [EnemyFrameId.WalkingPirateWalkingRightNearLegPlanting] =
                RightLegPassingHitboxes,
            [EnemyFrameId.NinjaPirateCrouchFacingRight] = CrouchHitboxes,
            [EnemyFrameId.NinjaPirateClawsReadyFacingRight] = CrouchHitboxes,
            [EnemyFrameId.NinjaPirateClawDrawnBackFacingRight] = CrouchHitboxes,
            [EnemyFrameId.NinjaPirateClawRaisedHighFacingRight] =
                ClawRaisedHighHitboxes,
            [EnemyFrameId.NinjaPirateClawRaisedOverheadFacingRight] =
                ClawOverheadHitboxes,
            [EnemyFrameId.NinjaPirateClawSwungForwardFacingRight] = CrouchHitboxes,
            [EnemyFrameId.NinjaPirateClawsSweptDownFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -7, -14, 6, 5, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateUprightClawsLoweredFacingRight] =
                UprightClawsLoweredHitboxes,
            [EnemyFrameId.WalkingPirateStandingFacingLeft] = ClawsUpHitboxes,
            [EnemyFrameId.WalkingPirateClawsLiftingFacingLeft] = ClawsUpHitboxes,
            [EnemyFrameId.WalkingPirateClawsForwardFacingLeft] = ClawsUpHitboxes,
            [EnemyFrameId.WalkingPirateClawsRaisedFacingLeft] = ClawsUpHitboxes,
            [EnemyFrameId.WalkingPirateClawsRaisedLeaningFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -8, -15, 5, 4, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.WalkingPirateFiringFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -9, -13, 4, 6, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.WalkingPirateStandingFacingRight] = ClawsUpHitboxes,
            [EnemyFrameId.WalkingPirateClawsLiftingFacingRight] = ClawsUpHitboxes,
            [EnemyFrameId.WalkingPirateClawsForwardFacingRight] = ClawsUpHitboxes,
            [EnemyFrameId.WalkingPirateClawsRaisedFacingRight] = ClawsUpHitboxes,
            [EnemyFrameId.WalkingPirateClawsRaisedLeaningFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -6, -15, 7, 4, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.WalkingPirateFiringFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -5, -13, 8, 6, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.WalkingPirateLookingAtViewerFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -12, -31, 1, -12, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, -16, 6, 3, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.WalkingPirateLookingAwayFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -12, -30, 1, -11, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, -16, 6, 3, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.WalkingPirateLookingAtViewerFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -2, -31, 11, -12, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, -16, 6, 3, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.WalkingPirateLookingAwayFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -2, -30, 11, -11, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, -16, 6, 3, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.WalkingPirateFacingViewer] =
            [
                new EnemyCollisionHitbox(
                    -13, -18, 10, 31, Touch, Shot),
            ],

            [EnemyFrameId.NinjaPirateSpinningFacingLeftTurned0] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingLeftTurned45] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingLeftTurned90] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingLeftTurned135] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingLeftTurned180] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingLeftTurned225] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingLeftTurned270] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingLeftTurned315] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingRightTurned0] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingRightTurned45] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingRightTurned90] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingRightTurned135] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingRightTurned180] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingRightTurned225] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingRightTurned270] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateSpinningFacingRightTurned315] = SpinHitboxes,
            [EnemyFrameId.NinjaPirateRunningLeftFarLegBack] =
            [
                new EnemyCollisionHitbox(
                    -12, -18, 1, 1, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -7, -2, 6, 28, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningLeftFarLegLifting] =
            [
                new EnemyCollisionHitbox(
                    -12, -16, 1, 3, Touch, Shot),
                new EnemyCollisionHitbox(
                    -8, 0, 5, 30, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningLeftFarLegPassing] =
            [
                new EnemyCollisionHitbox(
                    -12, -15, 1, 4, Touch, Shot),
                new EnemyCollisionHitbox(
                    -7, 0, 6, 30, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningLeftFarLegPlanting] =
            [
                new EnemyCollisionHitbox(
                    -12, -17, 1, 2, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -8, 0, 5, 30, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningLeftNearLegBack] =
            [
                new EnemyCollisionHitbox(
                    -12, -18, 1, 1, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -5, -2, 8, 28, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningLeftNearLegLifting] =
                LeftLegLiftingHitboxes,
            [EnemyFrameId.NinjaPirateRunningLeftNearLegPassing] =
                LeftLegPassingHitboxes,
            [EnemyFrameId.NinjaPirateRunningLeftNearLegPlanting] =
            [
                new EnemyCollisionHitbox(
                    -12, -18, 1, 1, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -7, 0, 6, 30, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningRightFarLegBack] =
            [
                new EnemyCollisionHitbox(
                    -2, -18, 11, 1, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -7, -2, 6, 28, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningRightFarLegLifting] =
                RightStrideHitboxes,
            [EnemyFrameId.NinjaPirateRunningRightFarLegPassing] =
            [
                new EnemyCollisionHitbox(
                    -2, -15, 11, 4, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -7, 0, 6, 30, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningRightFarLegPlanting] =
            [
                new EnemyCollisionHitbox(
                    -2, -17, 11, 2, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -7, 0, 6, 30, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningRightNearLegBack] =
            [
                new EnemyCollisionHitbox(
                    -2, -18, 11, 1, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -8, -1, 5, 29, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateRunningRightNearLegLifting] =
                RightStrideHitboxes,
            [EnemyFrameId.NinjaPirateRunningRightNearLegPassing] =
                RightLegPassingHitboxes,
            [EnemyFrameId.NinjaPirateRunningRightNearLegPlanting] =
            [
                new EnemyCollisionHitbox(
                    -2, -18, 11, 1, Touch, GoldVulnerableShot),
                new EnemyCollisionHitbox(
                    -6, 0, 7, 30, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateReadyFacingLeftFeetClose] =
                ReadyStanceHitboxes,
            [EnemyFrameId.NinjaPirateReadyFacingLeftFeetApart] =
                ReadyStanceHitboxes,
            [EnemyFrameId.NinjaPirateReadyFacingLeftFeetWide] =
                ReadyStanceHitboxes,
            [EnemyFrameId.NinjaPirateReadyFacingRightFeetClose] =
                ReadyStanceHitboxes,
            [EnemyFrameId.NinjaPirateReadyFacingRightFeetApart] =
                ReadyStanceHitboxes,
            [EnemyFrameId.NinjaPirateReadyFacingRightFeetWide] =
                ReadyStanceHitboxes,
            [EnemyFrameId.WalkingPirateFlinchLeft] =
            [
                new EnemyCollisionHitbox(
                    -7, -11, 6, 31, Touch, Shot),
                new EnemyCollisionHitbox(
                    -18, -10, -7, 10, Touch, GoldVulnerableShot),
            ],
            [EnemyFrameId.NinjaPirateFlinchFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -7, -11, 6, 31, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -18, -10, -7, 10, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.WalkingPirateFlinchRight] =
            [
                new EnemyCollisionHitbox(
                    -7, -11, 6, 31, Touch, Shot),
                new EnemyCollisionHitbox(
                    6, -11, 17, 9, Touch, GoldVulnerableShot),
            ],
            [EnemyFrameId.NinjaPirateFlinchFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -7, -11, 6, 31, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    6, -11, 17, 9, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateTuckedJumpFacingLeft] = TuckedJumpHitboxes,
            [EnemyFrameId.NinjaPirateDiveKickFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -7, -19, 6, 16, Touch, Shot),
                new EnemyCollisionHitbox(
                    -33, 3, -7, 16, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateTuckedJumpFacingRight] =
                TuckedJumpHitboxes,
            [EnemyFrameId.NinjaPirateDiveKickFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -7, -19, 6, 16, Touch, Shot),
                new EnemyCollisionHitbox(
                    6, 3, 31, 16, Touch, Shot),
            ],
            [EnemyFrameId.NinjaPirateKickChamberedFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -2, -19, 11, 30, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateKickExtendedFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -12, -18, 1, 31, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -39, -4, -2, 31, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateKickChamberedFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -12, -19, 1, 30, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateKickExtendedFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -2, -18, 11, 31, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    11, -5, 37, 31, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateLeapCrouchFacingLeft] = LeapCrouchHitboxes,
            [EnemyFrameId.NinjaPirateLeapCrouchFacingRight] = LeapCrouchHitboxes,
            [EnemyFrameId.NinjaPirateKickExtendingFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -5, -19, 8, 30, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateKickExtendingFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -9, -19, 4, 30, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateLookingAtViewerFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -12, -31, 1, -12, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -7, -16, 6, 3, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateStandingFacingLeft] = ClawOverheadHitboxes,
            [EnemyFrameId.NinjaPirateLookingAwayFacingLeft] =
            [
                new EnemyCollisionHitbox(
                    -12, -30, 1, -11, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -7, -16, 6, 3, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateLookingAtViewerFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -2, -31, 11, -12, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -7, -16, 6, 3, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateStandingFacingRight] = ClawOverheadHitboxes,
            [EnemyFrameId.NinjaPirateLookingAwayFacingRight] =
            [
                new EnemyCollisionHitbox(
                    -2, -30, 11, -11, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -7, -16, 6, 3, Touch, GoldInvincibleShot),
                new EnemyCollisionHitbox(
                    -7, 3, 6, 33, Touch, GoldInvincibleShot),
            ],
            [EnemyFrameId.NinjaPirateFacingViewer] =
            [
                new EnemyCollisionHitbox(
                    -7, -18, 6, 31, Touch, GoldInvincibleShot),
            ],
        };
}
