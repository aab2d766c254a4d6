/*
 * Static tables giving Mother Brain's collision boxes for each animation frame, looked up by frame
 * id in FrameComponents. Hitbox arrays for the brain, legs, torso and arm poses are built once.
 * Components then place each array at an offset, and each frame gets a set of components. Every
 * body frame lists four components in the same order: right leg, torso, upper body, left leg. The
 * same array references are reused across frames, and the fields rely on C# initializing statics
 * in textual order.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

[StateGraph]
internal static partial class MotherBrainCollisionDefinitions
{
    /// <summary>
    /// The brain's single box is the only one with its own touch reaction, HeadTouch. Every body
    /// box passes EnemyReaction.Ignore in that slot and reacts only through BodyShot. In every box
    /// here the first number is below the third and the second below the fourth.
    /// </summary>
    internal static readonly EnemyCollisionHitbox[] BrainHitboxes =
    {
        new(-20, -21, 16, 23, MotherBrainReactions.HeadTouch, MotherBrainReactions.HeadShot),
    };

    /// <summary>
    /// Brain boxes sit at a zero offset and are looked up under their own frame id, separate from
    /// the body frames.
    /// </summary>
    internal static readonly EnemyCollisionComponent[] BrainComponents =
    {
        new(new Offset16<RoomPixels>(0, 0), BrainHitboxes),
    };

    /// <summary>
    /// The two leg arrays differ only in the second number (-1 versus -2), so each leg has its own
    /// array.
    /// </summary>
    internal static readonly EnemyCollisionHitbox[] RightLegHitboxes =
    {
        new(-23, -1, 23, 7, EnemyReaction.Ignore, MotherBrainReactions.BodyShot),
    };

    internal static readonly EnemyCollisionHitbox[] LeftLegHitboxes =
    {
        new(-23, -2, 23, 7, EnemyReaction.Ignore, MotherBrainReactions.BodyShot),
    };

    /// <summary>
    /// The second torso box spans -42 to -25 on the second axis, entirely above the first box's -24
    /// start.
    /// </summary>
    internal static readonly EnemyCollisionHitbox[] TorsoHitboxes =
    {
        new(-32, -24, 20, 52, EnemyReaction.Ignore, MotherBrainReactions.BodyShot),
        new(-24, -42, 13, -25, EnemyReaction.Ignore, MotherBrainReactions.BodyShot),
    };

    /// <summary>
    /// Declared before the upper-body arrays that list it, because static initializers run in
    /// textual order. If it were declared later, those arrays would capture Neck's default value.
    /// </summary>
    private static readonly EnemyCollisionHitbox Neck = new(4, -59, 28, -24, EnemyReaction.Ignore, MotherBrainReactions.BodyShot);

    /// <summary>
    /// The five upper-body arrays all share Neck and differ only in their second box. For example,
    /// the third number is 57 here, 54 when curling, 45 when drawn back, 68 when flung out and 58
    /// when returning.
    /// </summary>
    internal static readonly EnemyCollisionHitbox[] UpperBodyHitboxes =
    {
        Neck,
        new EnemyCollisionHitbox(28, -41, 57, -30, EnemyReaction.Ignore, MotherBrainReactions.BodyShot),
    };

    internal static readonly EnemyCollisionHitbox[] HandCurlingUpperBodyHitboxes =
    {
        Neck,
        new EnemyCollisionHitbox(28, -41, 54, -30, EnemyReaction.Ignore, MotherBrainReactions.BodyShot),
    };

    internal static readonly EnemyCollisionHitbox[] ArmDrawnBackUpperBodyHitboxes =
    {
        Neck,
        new EnemyCollisionHitbox(29, -43, 45, -24, EnemyReaction.Ignore, MotherBrainReactions.BodyShot),
    };

    internal static readonly EnemyCollisionHitbox[] ArmFlungOutUpperBodyHitboxes =
    {
        Neck,
        new EnemyCollisionHitbox(29, -48, 68, -40, EnemyReaction.Ignore, MotherBrainReactions.BodyShot),
    };

    internal static readonly EnemyCollisionHitbox[] ArmReturningUpperBodyHitboxes =
    {
        Neck,
        new EnemyCollisionHitbox(28, -41, 58, -31, EnemyReaction.Ignore, MotherBrainReactions.BodyShot),
    };

    /// <summary>
    /// Must stay below the leg and torso arrays, since Stance reads those fields while this
    /// initializer runs. The Standing and WalkingLegsTogether frames share this one array instance.
    /// </summary>
    private static readonly EnemyCollisionComponent[] StandingComponents = Stance(UpperBodyHitboxes);

    /// <summary>
    /// Builds a standing pose: right leg at (18, 58), torso and upper body at (0, 0), left leg at
    /// (-10, 56). Only the upper-body boxes change. Each call returns a new outer array, but the
    /// hitbox arrays inside are shared.
    /// </summary>
    private static EnemyCollisionComponent[] Stance(EnemyCollisionHitbox[] upperBody) => new[]
    {
        new EnemyCollisionComponent(new Offset16<RoomPixels>(18, 58), RightLegHitboxes),
        new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), TorsoHitboxes),
        new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), upperBody),
        new EnemyCollisionComponent(new Offset16<RoomPixels>(-10, 56), LeftLegHitboxes),
    };

    /// <summary>
    /// Declared last so every array it references is already set. Indexer-style entries overwrite
    /// on a repeated key instead of throwing, so a duplicated frame id would silently keep only the
    /// later set. In the walking frames, the upper body always stays at (0, 0) while the legs and
    /// torso move. In Crouched, Uncrouching and LeaningDown, the torso and both legs shift up
    /// together by the same amount. For example, Crouched moves the torso from 0 to -38, the right
    /// leg from 58 to 20 and the left leg from 56 to 18. Meanwhile the upper body's vertical offset
    /// stays 0 and only its first coordinate changes, to 4, -2 and -2. The arm-pose frames reuse
    /// Stance with their own upper-body arrays.
    /// </summary>
    internal static readonly Dictionary<EnemyFrameId, EnemyCollisionComponent[]> FrameComponents = new()
    {
        [EnemyFrameId.MotherBrainBrainHitArea] = BrainComponents,
        [EnemyFrameId.MotherBrainBodyStanding] = StandingComponents,
        [EnemyFrameId.MotherBrainBodyWalkingNearLegLifting] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(28, 47), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 2), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-11, 58), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyWalkingNearLegReaching] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(40, 48), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 2), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-13, 58), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyWalkingNearLegPlanting] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(40, 51), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 1), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-13, 57), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyWalkingLegsApart] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(36, 58), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-16, 56), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyWalkingFarLegLifting] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(21, 60), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 2), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-16, 52), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyWalkingFarLegPassing] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(15, 64), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 6), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-10, 47), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyWalkingFarLegPlanting] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(17, 60), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 2), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-8, 47), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyWalkingLegsTogether] = StandingComponents,
        [EnemyFrameId.MotherBrainBodyCrouched] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(18, 20), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -38), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(4, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-10, 18), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyUncrouching] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(18, 30), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -28), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-2, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-10, 28), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyLeaningDown] = new[]
        {
            new EnemyCollisionComponent(new Offset16<RoomPixels>(18, 46), RightLegHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(0, -12), TorsoHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-2, 0), UpperBodyHitboxes),
            new EnemyCollisionComponent(new Offset16<RoomPixels>(-10, 44), LeftLegHitboxes),
        },
        [EnemyFrameId.MotherBrainBodyHandCurling] = Stance(HandCurlingUpperBodyHitboxes),
        [EnemyFrameId.MotherBrainBodyArmDrawnBack] = Stance(ArmDrawnBackUpperBodyHitboxes),
        [EnemyFrameId.MotherBrainBodyArmFlungOut] = Stance(ArmFlungOutUpperBodyHitboxes),
        [EnemyFrameId.MotherBrainBodyArmReturning] = Stance(ArmReturningUpperBodyHitboxes),
    };
}
