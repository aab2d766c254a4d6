/*
 * Holds fixed room-pixel positions, offsets and update counts for the Kraid fight, followed by
 * lookup tables that turn arm collision definitions into ready hitboxes. Other code reads the
 * arena constants as plain values. The tables map lint parts to heights and emergence kinds,
 * emergence kinds to X shifts, and sink keys to crumble steps. The arm collision part first builds
 * hitbox arrays for each hitbox list, then builds per-frame component arrays that reuse them, and
 * its lookup returns false for a missing or unknown frame.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Complete room-pixel geometry and timing captured from the shared Kraid AI routines.
/// These are live room coordinates, attached to the enemy rather than to its artwork.
/// </summary>
internal static partial class KraidArenaDefinitions
{
    internal const int SecondScreenX = 256;

    internal const int FirstPhaseX = 176;

    internal const int RiseWaitUpdates = 300;

    internal const int RiseHeadDelayUpdates = 64;

    internal const int RiseSlowRocksUpdates = 120;

    internal const int RiseFastRocksUpdates = 96;

    internal const int RiseShakeUpdates = 496;

    internal const int RisenY = 457;

    internal const int RisingRockY = 432;

    internal const int FirstPhaseEjectionLimitY = 324;

    internal const int GrownEjectionLimitY = 164;

    internal const int GrownY = 296;

    internal const int StepPixels = 3;

    internal const int StepShakeUpdates = 10;

    internal const int LungeReachX = 92;

    internal const int LungeDelayUpdates = 300;

    internal const int LungeReachPauseUpdates = 1;

    internal const int GrowthHeadAnimationUpdates = 180;

    internal const int GrowthShakeUpdates = 340;

    /// <summary>
    /// SecondPhaseStartX lies 32 pixels past SecondScreenX (288 - 256) and 112 past FirstPhaseX
    /// (288 - 176).
    /// </summary>
    internal const int SecondPhaseStartX = 288;

    internal const int SecondPhaseStartDelayUpdates = 180;

    internal const int SecondPhaseFirstThinkUpdates = 180;

    internal const int MouthClosedHeadDelayUpdates = 90;

    internal const int EyeGlowDelayUpdates = 64;

    internal const int HurtFlashStepUpdates = 2;

    internal const int NailLaunchDelayUpdates = 64;

    internal const int NailLaunchBelowArm = 128;

    internal const int LintEmergePixels = 32;

    internal const int LintChargeUpdates = 30;

    internal const int LintIntangibleX = 56;

    internal const int LintReturnX = 32;

    internal const int LintReloadUpdates = 300;

    internal const int SinkFirstSoundUpdates = 43;

    internal const int SinkSoundIntervalUpdates = 30;

    internal const int SinkShakeUpdates = 256;

    internal const int DeathDarkUpdates = 5;

    /// <summary>
    /// SunkY of 608 is 16 below the Y of RiseStart (592), so the sunk position ends lower than the
    /// rise began.
    /// </summary>
    internal const int SunkY = 608;

    internal const int CeilingRockY = 312;

    internal const int ThinkingDelayStepUpdates = 64;

    internal const int ThinkingDelayStepsOnNoRoll = 2;

    internal const int DeathDropCount = 16;

    /// <summary>
    /// RiseStart shares FirstPhaseX, and its Y of 592 is 135 below RisenY (592 - 457). Rising
    /// therefore means Y decreases, which matches the negative RisingBodyLift.
    /// </summary>
    internal static readonly Position16<RoomPixels> RiseStart = new(FirstPhaseX, 592);

    internal static readonly SignedSixteenSixteen RisingBodyLift =
        SignedSixteenSixteen.FromPixelFraction(-1, 2);

    /// <summary>
    /// Heights are signed, so Top at -20 sits above the line they are added to, while Middle and
    /// Bottom sit below it. The three parts are spaced 66 apart (-20, 46, 112).
    /// </summary>
    internal static readonly FrozenDictionary<KraidLintPart, int> LintHeights =
        new Dictionary<KraidLintPart, int>
        {
            [KraidLintPart.Top] = -20,
            [KraidLintPart.Middle] = 46,
            [KraidLintPart.Bottom] = 112
        }.ToFrozenDictionary();

    /// <summary>
    /// Read together with LintEmergenceXOffsets, Middle maps to LeftOfBodyLine and so to an X shift
    /// of -16, while Top maps to OnBodyLine and a shift of 0. Indexing with a part not listed here
    /// throws KeyNotFoundException.
    /// </summary>
    internal static readonly FrozenDictionary<KraidLintPart, KraidLintEmergence> LintEmergences =
        new Dictionary<KraidLintPart, KraidLintEmergence>
        {
            [KraidLintPart.Top] = KraidLintEmergence.OnBodyLine,
            [KraidLintPart.Middle] = KraidLintEmergence.LeftOfBodyLine,
            [KraidLintPart.Bottom] = KraidLintEmergence.LeftOfBodyLine
        }.ToFrozenDictionary();

    internal static readonly FrozenDictionary<KraidLintEmergence, int> LintEmergenceXOffsets =
        new Dictionary<KraidLintEmergence, int>
        {
            [KraidLintEmergence.OnBodyLine] = 0,
            [KraidLintEmergence.LeftOfBodyLine] = -16
        }.ToFrozenDictionary();

    internal static readonly Offset16<RoomPixels> ArmOffset = new(0, -44);

    internal static readonly Offset16<RoomPixels> FootOffset = new(0, 100);

    internal static readonly Position16<RoomPixels> AlternateNailStart = new(50, 240);

    /// <summary>
    /// Keys are unique and ascend from 304 to 432 in steps of 24 or 32. Indexing with an unlisted
    /// key throws, while TryGetValue returns false for it.
    /// </summary>
    internal static readonly FrozenDictionary<int, KraidSinkStep> SinkCrumbles =
        new Dictionary<int, KraidSinkStep>
        {
            [304] = KraidSinkStep.CrumbleLeftPlatformLeft,
            [328] = KraidSinkStep.CrumbleRightPlatformMiddle,
            [352] = KraidSinkStep.CrumbleRightPlatformLeft,
            [384] = KraidSinkStep.CrumbleLeftPlatformRight,
            [408] = KraidSinkStep.CrumbleLeftPlatformMiddle,
            [432] = KraidSinkStep.CrumbleRightPlatformRight
        }.ToFrozenDictionary();

    internal static readonly Offset16<RoomPixels> SpitRockOffset = new(16, -96);

    internal static readonly SignedEightEight SpitRockRise = SignedEightEight.FromPixels(-4);

    internal static readonly Position16<RoomPixels> DeathDropOrigin = new(128, 352);
}

internal static partial class KraidArmCollision
{
    /// <summary>
    /// Returns true with the frame's prepared components only when the frame is non-null and
    /// present in the table. A null frame or an unlisted one yields false.
    /// </summary>
    internal static bool TryGetComponents(
        EnemyFrameId? frame,
        out ImmutableArray<KraidCollisionComponent> components)
    {
        if (frame is { } id && FrameComponentHitboxes.TryGetValue(id, out components))
        {
            return true;
        }

        // Assigns Empty rather than default, because a default ImmutableArray throws when
        // enumerated. Callers can therefore loop over the result even after a false return.
        components = ImmutableArray<KraidCollisionComponent>.Empty;
        return false;
    }

    internal static ImmutableArray<EnemyCollisionHitbox> HitboxesAt(KraidArmHitboxList list)
        => HitboxLists[list];

    /// <summary>
    /// For each hitbox list, every rectangle of its shape becomes one hitbox carrying the list's
    /// shared Touch value and the ArmShot reaction. For example, a shape with three rectangles
    /// gives an array of three hitboxes.
    /// </summary>
    private static readonly IdentityTable<KraidArmHitboxList, ImmutableArray<EnemyCollisionHitbox>> HitboxLists =
        new(list => KraidArmCollisionDefinitions.HitboxListShapes[list].Rectangles
            .Select(shape => new EnemyCollisionHitbox(
                shape.Left,
                shape.Top,
                shape.Right,
                shape.Bottom,
                KraidArmCollisionDefinitions.HitboxListShapes[list].Touch,
                KraidReactions.ArmShot))
            .ToImmutableArray());

    /// <summary>
    /// Static initializers run in textual order, and this one calls HitboxesAt, so HitboxLists must
    /// stay declared above it or it would still be null here. Each component keeps its offset and
    /// gets the hitbox array of its list, and ToDictionary throws if a frame key repeats.
    /// </summary>
    private static readonly Dictionary<EnemyFrameId, ImmutableArray<KraidCollisionComponent>> FrameComponentHitboxes =
        KraidArmCollisionDefinitions.FrameComponents.ToDictionary(
            entry => entry.Key,
            entry => entry.Value.Select(component =>
                new KraidCollisionComponent(component.Offset, HitboxesAt(component.Hitboxes)))
                .ToImmutableArray());
}
