/*
 * Builds the fixed table of extended enemy frame runs and the flat, named frame list derived from
 * it. Each run pairs a family with a contiguous block of frame ids, a layer, a sprite-component
 * bound and, for Ceres steam only, an extra header byte. Runs sit in document order, so a family
 * can own several runs separated by other families. The Frames list concatenates every run in
 * table order and names each frame. FramesOf pulls back all runs of one family. Frames reads
 * FamilyRuns during type initialization, so FamilyRuns must be initialized first.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>
/// Declares the extended enemy frame families, their frame counts, their sprite-component bounds and
/// the document order of their frames.
/// </summary>
internal static partial class EnemyExtendedFrameDefinitions
{
    /// <summary>
    /// Frames and FramesOf take their contents from the runs, not from these counts, so editing a
    /// count leaves both unchanged, and adding a frame to a run changes neither count.
    /// </summary>
    internal const int CompleteTorizoAdditionalFrameCount = 27;

    internal const string FileName = "enemy-walking-pirate-compositions.json";

    /// <summary>
    /// Default bound for runs that declare no other.
    /// </summary>
    internal const int MaximumComponents = 8;

    internal const int WalkingFrameCount = 35;

    internal const int WallFrameCount = 18;

    internal const int NinjaFrameCount = 75;

    internal const int DraygonBg2FrameCount = 32;

    internal const int PhantoonBg2FrameCount = 18;

    internal const int CeresSteamFrameCount = 28;

    internal const int OumFrameCount = 30;

    internal const int CrocomireSpriteFrameCount = 9;

    internal const int CrocomireBodyFrameCount = 50;

    internal const int BombTorizoDormantFrameCount = 1;

    internal const int TorizoFacingLeftStandingUpThirdFrameCount = 1;

    internal const int KraidArmFrameCount = 12;

    internal const int GoldenTorizoAwakeningFrameCount = 6;

    internal const int GoldenTorizoWalkingFrameCount = 10;

    internal const int GoldenTorizoRightwardFrameCount = 11;

    internal const int TorizoJumpBackFrameCount = 3;

    internal const int GoldenTorizoRightOrbFrameCount = 6;

    internal const int GoldenTorizoRightSonicFrameCount = 21;

    internal const int TorizoFacingLeftSpringingFrameCount = 1;

    internal const int GoldenTorizoLeftFootOrbFrameCount = 5;

    internal const int TorizoJumpBackLeftNewFrameCount = 2;

    internal const int GoldenTorizoLeftOrbFrameCount = 12;

    /// <summary>
    /// 128 is 35 + 18 + 75, the walking, wall and ninja counts taken together.
    /// </summary>
    internal const int PirateFrameCount = 128;

    /// <summary>
    /// 537 is the same total that Run's summary gives for the extended frames from
    /// WalkingPirateFlinchLeft to KraidFootReaching, so adding or removing a run means revising
    /// this constant as well.
    /// </summary>
    internal const int ExpectedFrameCount = 537;

    /// <summary>
    /// Only the CeresSteam run receives this as its fifth constructor argument; every other run is
    /// built with the four-argument form.
    /// </summary>
    private const int CeresSteamHeaderHighByte = 0x10;

    /// <summary>Gets every frame of <paramref name="family"/>, named; else <see cref="ArgumentOutOfRangeException"/>.</summary>
    internal static IEnumerable<EnemyFrameName> FramesOf(EnemyExtendedFrameFamily family)
    {
        // Returns the frames of every matching run, in document order. GoldenTorizo has five runs,
        // and TorizoJumpBack and Draygon have two each.
        foreach (var run in FamilyRuns)
        {
            // The loop only tests whether any run matches, then returns a deferred query over all
            // matching runs. GoldenTorizo, for example, yields its five runs in table order: the
            // half-risen frame, then awakening, walking and turning, then right orb and sonic,
            // then left foot orb, then left orb, even though other families sit between them. A
            // family whose matching runs hold no frames yields an empty sequence rather than
            // throwing. Named runs on each enumeration, not at call time.
            if (run.Family == family) return FamilyRuns.Where(match => match.Family == family).SelectMany(match => match.Frames).Select(Named);
        }

        // The method contains no yield, so this exception is raised when FramesOf is called, not
        // when its result is enumerated.
        throw new ArgumentOutOfRangeException(nameof(family), family, "The document holds no frames of the family.");
    }

    /// <summary>
    /// Shared by FramesOf and Frames. For Frames the lookups all happen once, during type
    /// initialization, through ToArray. For FramesOf they happen each time the returned sequence is
    /// enumerated.
    /// </summary>
    private static EnemyFrameName Named(EnemyFrameId frame) =>
        new(frame, EnemyFrameNameDefinitions.Names[frame]);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method stops before recording the name, the array shapes or
        // the method entry.
        if (!__registry.Begin(typeof(EnemyExtendedFrameDefinitions))) return;
        __registry.Name(typeof(EnemyExtendedFrameDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameDefinitions"));
        // These two shapes match FamilyRuns and Frames, the only static properties the class
        // exposes.
        __registry.ImmutableArray<EnemyExtendedFrameRun>();
        __registry.ImmutableArray<EnemyFrameName>();
        // Named is static and has no instance target, so the factory returns a delegate only for a
        // null target and returns null for any other target. The string key spells out the
        // declaring type, method name and parameter type.
        __registry.Method<Func<EnemyFrameId, EnemyFrameName>>(
            "SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameDefinitions::Named(SuperMetroid.Core.Enemies.Artwork.EnemyFrameId)",
            __target => __target is null ? new Func<EnemyFrameId, EnemyFrameName>(Named) : null);
    }

    /// <summary>
    /// Table order is document order, and both Frames and FramesOf read it in this order.
    /// AsImmutableArray wraps the array without copying it, and the array is reachable only through
    /// that wrapper, so it cannot change afterwards. This initializer runs before Frames only
    /// because it appears earlier in the same file. If Frames came first, it would read a default
    /// ImmutableArray and fail during type initialization. Most runs use the default bound of 8.
    /// Mother Brain's body uses 10, the Crocomire skeleton 13, and the two BG2-only runs 2 and 1.
    /// Crocomire's body and Mother Brain's body are the only runs staged as sprites beside BG2.
    /// </summary>
    internal static ImmutableArray<EnemyExtendedFrameRun> FamilyRuns { get; } = ImmutableCollectionsMarshal.AsImmutableArray(new[]
    {
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.WalkingPirate, EnemyExtendedFrameDocumentOrder.WalkingPirate, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.WallPirate, EnemyExtendedFrameDocumentOrder.WallPirate, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.NinjaPirate, EnemyExtendedFrameDocumentOrder.NinjaPirate, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.RidleyBody, EnemyExtendedFrameDocumentOrder.RidleyBody, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.Draygon, EnemyExtendedFrameDocumentOrder.DraygonSprites, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.SporeSpawn, EnemyExtendedFrameDocumentOrder.SporeSpawn, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.CeresSteam, EnemyExtendedFrameDocumentOrder.CeresSteam, EnemyExtendedFrameLayers.Sprites, MaximumComponents, CeresSteamHeaderHighByte),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.Oum, EnemyExtendedFrameDocumentOrder.Oum, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.CrocomireTongue, EnemyExtendedFrameDocumentOrder.CrocomireTongue, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.CrocomireBody, EnemyExtendedFrameDocumentOrder.CrocomireBody, EnemyExtendedFrameLayers.SpritesBesideBg2, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.BombTorizo, EnemyExtendedFrameDocumentOrder.BombTorizoDormant, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.GoldenTorizo, EnemyExtendedFrameDocumentOrder.TorizoFacingLeftStandingUpThird, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.KraidArm, EnemyExtendedFrameDocumentOrder.KraidArm, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.GoldenTorizo, EnemyExtendedFrameDocumentOrder.GoldenTorizoAwakeningWalkingAndTurning, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.TorizoJumpBack, EnemyExtendedFrameDocumentOrder.TorizoJumpBack, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.GoldenTorizo, EnemyExtendedFrameDocumentOrder.GoldenTorizoRightOrbAndSonic, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.TorizoFacingLeftSpringing, EnemyExtendedFrameDocumentOrder.TorizoFacingLeftSpringing, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.GoldenTorizo, EnemyExtendedFrameDocumentOrder.GoldenTorizoLeftFootOrb, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.TorizoJumpBack, EnemyExtendedFrameDocumentOrder.TorizoJumpBackLeft, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.GoldenTorizo, EnemyExtendedFrameDocumentOrder.GoldenTorizoLeftOrb, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.TorizoCombat, EnemyExtendedFrameDocumentOrder.TorizoCombat, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.MotherBrainBody, EnemyExtendedFrameDocumentOrder.MotherBrainBody, EnemyExtendedFrameLayers.SpritesBesideBg2, 10),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.Phantoon, EnemyExtendedFrameDocumentOrder.PhantoonBg2, EnemyExtendedFrameLayers.Bg2Only, 2),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.Draygon, EnemyExtendedFrameDocumentOrder.DraygonBg2, EnemyExtendedFrameLayers.Bg2Only, 1),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.CrocomireSkeleton, EnemyExtendedFrameDocumentOrder.CrocomireSkeleton, EnemyExtendedFrameLayers.Sprites, 13),
        new EnemyExtendedFrameRun(EnemyExtendedFrameFamily.KraidFoot, EnemyExtendedFrameDocumentOrder.KraidFoot, EnemyExtendedFrameLayers.Sprites, MaximumComponents),
    });

    /// <summary>
    /// Gets every frame of the registered families in document order, one record per frame.
    /// </summary>
    internal static ImmutableArray<EnemyFrameName> Frames { get; } = ImmutableCollectionsMarshal.AsImmutableArray(
        FamilyRuns.SelectMany(run => run.Frames).Select(Named).ToArray());
}

/// <summary>
/// Declares the frames of each extended enemy frame family in document order.
/// </summary>
internal static partial class EnemyExtendedFrameDocumentOrder
{
    /// <summary>Gets the walking pirate frames.</summary>
    internal static ImmutableArray<EnemyFrameId> WalkingPirate { get; } = Run(EnemyFrameId.WalkingPirateFlinchLeft, EnemyFrameId.WalkingPirateLookingAwayFacingRight);

    /// <summary>Gets the wall pirate frames.</summary>
    internal static ImmutableArray<EnemyFrameId> WallPirate { get; } = Run(EnemyFrameId.WallPirateOnRightWallClawsTogether, EnemyFrameId.WallPirateOnRightWallLegsStretched);

    /// <summary>Gets the ninja pirate frames.</summary>
    internal static ImmutableArray<EnemyFrameId> NinjaPirate { get; } = Run(EnemyFrameId.NinjaPirateCrouchFacingLeft, EnemyFrameId.NinjaPirateKickExtendedFacingRight);

    /// <summary>Gets the Ridley body frames.</summary>
    internal static ImmutableArray<EnemyFrameId> RidleyBody { get; } = Run(EnemyFrameId.RidleyBodyLeft, EnemyFrameId.RidleyBodyForward);

    /// <summary>Gets the Draygon sprite frames.</summary>
    internal static ImmutableArray<EnemyFrameId> DraygonSprites { get; } = Run(EnemyFrameId.DraygonArmsFacingLeftForward, EnemyFrameId.DraygonTailFacingRightWhipRecoiling);

    /// <summary>Gets the Spore Spawn frames.</summary>
    internal static ImmutableArray<EnemyFrameId> SporeSpawn { get; } = Run(EnemyFrameId.SporeSpawnHusk, EnemyFrameId.SporeSpawnOpenCoreBright);

    /// <summary>Gets the Ceres steam frames.</summary>
    internal static ImmutableArray<EnemyFrameId> CeresSteam { get; } = Run(EnemyFrameId.CeresSteamUp, EnemyFrameId.CeresSteamRightPlumeFading);

    /// <summary>Gets the Oum frames.</summary>
    internal static ImmutableArray<EnemyFrameId> Oum { get; } = Run(EnemyFrameId.OumFacingLeftTurned0, EnemyFrameId.OumFacingRightTurned315);

    /// <summary>Gets the Crocomire tongue frames.</summary>
    internal static ImmutableArray<EnemyFrameId> CrocomireTongue { get; } = Run(EnemyFrameId.CrocomireTongueCurlingDown, EnemyFrameId.CrocomireArmAloneLowering).Add(EnemyFrameId.CrocomireArmAloneReturning);

    /// <summary>Gets the Crocomire body frames.</summary>
    internal static ImmutableArray<EnemyFrameId> CrocomireBody { get; } = Run(EnemyFrameId.CrocomireBodyNearFootForwardArmBent, EnemyFrameId.CrocomireBodyLungingArmReturning).AddRange(Run(EnemyFrameId.CrocomireBodyMeltingFleshTopRow, EnemyFrameId.CrocomireBodyMeltingBareSkullTopFourRows));

    /// <summary>Gets the dormant Bomb Torizo frames.</summary>
    internal static ImmutableArray<EnemyFrameId> BombTorizoDormant { get; } = Run(EnemyFrameId.BombTorizoDormant, EnemyFrameId.BombTorizoDormant);

    /// <summary>Gets the Torizo frames facing left while standing up.</summary>
    internal static ImmutableArray<EnemyFrameId> TorizoFacingLeftStandingUpThird { get; } = Run(EnemyFrameId.TorizoFacingLeftHalfRisen, EnemyFrameId.TorizoFacingLeftHalfRisen);

    /// <summary>Gets the Kraid arm frames.</summary>
    internal static ImmutableArray<EnemyFrameId> KraidArm { get; } = Run(EnemyFrameId.KraidArmRaisedClawClosed, EnemyFrameId.KraidArmOutstretched);

    /// <summary>Gets the Golden Torizo awakening, walking and turning frames.</summary>
    internal static ImmutableArray<EnemyFrameId> GoldenTorizoAwakeningWalkingAndTurning { get; } = Run(EnemyFrameId.TorizoFacingLeftCrouched, EnemyFrameId.TorizoFacingRightWalkingRightLegPlanted);

    /// <summary>Gets the Torizo jump-back frames.</summary>
    internal static ImmutableArray<EnemyFrameId> TorizoJumpBack { get; } = Run(EnemyFrameId.TorizoFacingRightJumpCrouch, EnemyFrameId.TorizoFacingRightLeaping);

    /// <summary>Gets the Golden Torizo rightward orb and sonic frames.</summary>
    internal static ImmutableArray<EnemyFrameId> GoldenTorizoRightOrbAndSonic { get; } = Run(EnemyFrameId.TorizoFacingRightRightFootForwardSpewingHeadLowered, EnemyFrameId.TorizoFacingRightRightFootForwardFarArmOverhead);

    /// <summary>Gets the Torizo frames facing left while springing.</summary>
    internal static ImmutableArray<EnemyFrameId> TorizoFacingLeftSpringing { get; } = Run(EnemyFrameId.TorizoFacingLeftSpringing, EnemyFrameId.TorizoFacingLeftSpringing);

    /// <summary>Gets the Golden Torizo left foot orb frames.</summary>
    internal static ImmutableArray<EnemyFrameId> GoldenTorizoLeftFootOrb { get; } = Run(EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingHeadRaised, EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingArmDrawnBack);

    /// <summary>Gets the leftward Torizo jump-back frames.</summary>
    internal static ImmutableArray<EnemyFrameId> TorizoJumpBackLeft { get; } = Run(EnemyFrameId.TorizoFacingLeftJumpCrouch, EnemyFrameId.TorizoFacingLeftLeaping);

    /// <summary>Gets the Golden Torizo leftward orb frames.</summary>
    internal static ImmutableArray<EnemyFrameId> GoldenTorizoLeftOrb { get; } = Run(EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingHeadLowered, EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingArmDrawnBack);

    /// <summary>Gets the Torizo combat frames.</summary>
    internal static ImmutableArray<EnemyFrameId> TorizoCombat { get; } = Run(EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmDown, EnemyFrameId.TorizoFacingRightUprightWideStance);

    /// <summary>Gets the Mother Brain body frames.</summary>
    internal static ImmutableArray<EnemyFrameId> MotherBrainBody { get; } = Run(EnemyFrameId.MotherBrainBodyStanding, EnemyFrameId.MotherBrainBodyArmReturning);

    /// <summary>Gets the Phantoon frames staged on BG2.</summary>
    internal static ImmutableArray<EnemyFrameId> PhantoonBg2 { get; } = Run(EnemyFrameId.PhantoonBody, EnemyFrameId.PhantoonMouthNarrow);

    /// <summary>Gets the Draygon frames staged on BG2.</summary>
    internal static ImmutableArray<EnemyFrameId> DraygonBg2 { get; } = Run(EnemyFrameId.DraygonLimpArmFacingLeftClawRaised, EnemyFrameId.DraygonEyeFacingRightClosing);

    /// <summary>Gets the Crocomire skeleton frames.</summary>
    internal static ImmutableArray<EnemyFrameId> CrocomireSkeleton { get; } = Run(EnemyFrameId.CrocomireBodySkeletonToppling, EnemyFrameId.CrocomireBubblesAdrift);

    /// <summary>Gets the Kraid foot frames.</summary>
    internal static ImmutableArray<EnemyFrameId> KraidFoot { get; } = Run(EnemyFrameId.KraidFootPlanted, EnemyFrameId.KraidFootReaching);

    /// <summary>
    /// The frames from <paramref name="first"/> to <paramref name="last"/> in the order
    /// <see cref="EnemyFrameId"/> declares them: the extended frames stand there in document
    /// order, WalkingPirateFlinchLeft to KraidFootReaching, 537 in all, but for Crocomire's
    /// lone arm returning, which the tongue run carries.
    /// </summary>
    private static ImmutableArray<EnemyFrameId> Run(EnemyFrameId first, EnemyFrameId last) =>
        [.. Enumerable.Range((int)first, (int)last - (int)first + 1).Select(static value => (EnemyFrameId)value)];

    /// <summary>
    /// This registers the same EnemyFrameId enum name that other registrations use, plus the
    /// ImmutableArray&lt;EnemyFrameId&gt; shape that every run property in this class returns.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, none of the three registrations below take place.
        if (!__registry.Begin(typeof(EnemyExtendedFrameDocumentOrder))) return;
        __registry.Name(typeof(EnemyExtendedFrameDocumentOrder), new StateGraphName("SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameDocumentOrder"));
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        __registry.ImmutableArray<EnemyFrameId>();
    }
}
