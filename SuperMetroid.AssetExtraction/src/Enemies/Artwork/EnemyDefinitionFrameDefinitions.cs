/*
 * Lists, for each enemy definition, an ordered run of artwork frame ids, and gathers those arrays
 * into Frames, a frozen lookup keyed by EnemyDefinitionId. Every list keeps its order and its
 * repeats exactly as written, so its Count and the id at each position come straight from the
 * array literal. Static field initializers run in textual order, so every array must stay above
 * Frames, and each copied array must stay below its source; moving one lower leaves a null in the
 * lookup or copies from an array not yet set. The frozen lookup holds references to these same
 * arrays, not copies of their contents.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;

using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

[StateGraph]
internal static partial class EnemyDefinitionFrameDefinitions
{
    /// <summary>
    /// Five entries, one id each, in this order; index 1 is CeresGrapple, the same id that opens
    /// CeresElevatorDoor. CeresRidleyRoomDoorFrames is built from this array, so this field must
    /// stay declared above that one.
    /// </summary>
    static readonly EnemyFrameId[] CeresDoorFrames =
    [
        EnemyFrameId.CeresDoor,
        EnemyFrameId.CeresGrapple,
        EnemyFrameId.CeresOpeningDoor,
        EnemyFrameId.CeresDestroyedDoor,
        EnemyFrameId.CeresClosingDoor
    ];

    /// <summary>
    /// The spread builds a second array with the same five entries instead of sharing
    /// CeresDoorFrames, so both keys get equal lists held as separate arrays. It reads
    /// CeresDoorFrames when this initializer runs, which comes after that field only because it is
    /// later in the text.
    /// </summary>
    static readonly EnemyFrameId[] CeresRidleyRoomDoorFrames = [.. CeresDoorFrames];

    /// <summary>
    /// Two entries, wall A at index 0 and wall B at index 1; the getaway chamber list below has the
    /// same two-entry shape.
    /// </summary>
    static readonly EnemyFrameId[] CeresElevatorRoomWallFrames =
    [
        EnemyFrameId.CeresElevatorRoomWallA,
        EnemyFrameId.CeresElevatorRoomWallB
    ];

    /// <summary>
    /// Same A-then-B layout as the elevator room wall list, with its own ids.
    /// </summary>
    static readonly EnemyFrameId[] CeresGetawayChamberWallFrames =
    [
        EnemyFrameId.CeresGetawayChamberWallA,
        EnemyFrameId.CeresGetawayChamberWallB
    ];

    /// <summary>
    /// Seven entries: CeresGrapple at index 0, then CeresElevatorDoor repeated at indices 1 through
    /// 6. The repeats are kept, so Count is 7 though only two distinct ids appear.
    /// </summary>
    static readonly EnemyFrameId[] CeresElevatorDoor =
    [
        EnemyFrameId.CeresGrapple,
        EnemyFrameId.CeresElevatorDoor,
        EnemyFrameId.CeresElevatorDoor,
        EnemyFrameId.CeresElevatorDoor,
        EnemyFrameId.CeresElevatorDoor,
        EnemyFrameId.CeresElevatorDoor,
        EnemyFrameId.CeresElevatorDoor
    ];

    /// <summary>
    /// Five entries running steam, closed vent, open vent, open vent, closed vent; the vent ids
    /// mirror around the middle pair at 2 and 3.
    /// </summary>
    static readonly EnemyFrameId[] CeresSteam =
    [
        EnemyFrameId.CeresSteam,
        EnemyFrameId.CeresClosedVent,
        EnemyFrameId.CeresOpenVent,
        EnemyFrameId.CeresOpenVent,
        EnemyFrameId.CeresClosedVent
    ];

    /// <summary>
    /// Three entries; the plain statue id sits at index 1, between the unknown id and the open id.
    /// </summary>
    static readonly EnemyFrameId[] TourianEntranceStatue =
    [
        EnemyFrameId.TourianEntranceStatueUnknown,
        EnemyFrameId.TourianEntranceStatue,
        EnemyFrameId.TourianEntranceStatueOpen
    ];

    /// <summary>
    /// Thirteen entries built from five ids: BotwoonStationary at 0, 1 and 3, BotwoonEyeOpen at 2,
    /// BotwoonRising at 4 to 6 and again at 12, and the two bouncing ids at 7 to 11 in the order 1,
    /// 2, 2, 1, 2. Removing an entry moves every later id down one place.
    /// </summary>
    static readonly EnemyFrameId[] Botwoon =
    [
        EnemyFrameId.BotwoonStationary,
        EnemyFrameId.BotwoonStationary,
        EnemyFrameId.BotwoonEyeOpen,
        EnemyFrameId.BotwoonStationary,
        EnemyFrameId.BotwoonRising,
        EnemyFrameId.BotwoonRising,
        EnemyFrameId.BotwoonRising,
        EnemyFrameId.BotwoonBouncing1,
        EnemyFrameId.BotwoonBouncing2,
        EnemyFrameId.BotwoonBouncing2,
        EnemyFrameId.BotwoonBouncing1,
        EnemyFrameId.BotwoonBouncing2,
        EnemyFrameId.BotwoonRising
    ];

    /// <summary>
    /// Twelve entries: CrocomireStanding at 0 and 1, CrocomireLandingIntro at 4 and 5,
    /// CrocomireHitWithMorphBall at 6 and again at 9, and CrocomiredEnding at 10 and 11.
    /// </summary>
    static readonly EnemyFrameId[] CrocomireFrames =
    [
        EnemyFrameId.CrocomireStanding,
        EnemyFrameId.CrocomireStanding,
        EnemyFrameId.CrocomireWalking,
        EnemyFrameId.CrocomireClimbing,
        EnemyFrameId.CrocomireLandingIntro,
        EnemyFrameId.CrocomireLandingIntro,
        EnemyFrameId.CrocomireHitWithMorphBall,
        EnemyFrameId.CrocomireAttack,
        EnemyFrameId.CrocomireDead,
        EnemyFrameId.CrocomireHitWithMorphBall,
        EnemyFrameId.CrocomiredEnding,
        EnemyFrameId.CrocomiredEnding
    ];

    /// <summary>
    /// Three entries: CrocomireTongue at indices 0 and 1, the attacking id at 2.
    /// </summary>
    static readonly EnemyFrameId[] CrocomireTongueFrames =
    [
        EnemyFrameId.CrocomireTongue,
        EnemyFrameId.CrocomireTongue,
        EnemyFrameId.CrocomireTongueAttacking
    ];

    /// <summary>
    /// One entry, so this key's list has Count 1.
    /// </summary>
    static readonly EnemyFrameId[] DraygonTailFrames =
    [
        EnemyFrameId.DraygonTail
    ];

    /// <summary>
    /// Also a single entry, matching the shape of the tail list above.
    /// </summary>
    static readonly EnemyFrameId[] DraygonArmsFrames =
    [
        EnemyFrameId.DraygonArms
    ];

    /// <summary>
    /// Two entries: the inactive id at 0, the active id at 1.
    /// </summary>
    static readonly EnemyFrameId[] FakeKraid =
    [
        EnemyFrameId.FakeKraidInactive,
        EnemyFrameId.FakeKraidActive
    ];

    /// <summary>
    /// Seven entries: three left-side ids at 0 to 2 and the matching right-side ids at 3 to 5 in
    /// the same ready, extended, retracted order, so each right id sits three places after its left
    /// counterpart; KraidDamaged closes the list at 6.
    /// </summary>
    static readonly EnemyFrameId[] KraidArmFrames =
    [
        EnemyFrameId.KraidReadyLeft,
        EnemyFrameId.KraidExtendedLeft,
        EnemyFrameId.KraidRetractedLeft,
        EnemyFrameId.KraidReadyRight,
        EnemyFrameId.KraidExtendedRight,
        EnemyFrameId.KraidRetractedRight,
        EnemyFrameId.KraidDamaged
    ];

    /// <summary>
    /// Three entries; KraidFootDown sits at index 1, between the two left-foot ids.
    /// </summary>
    static readonly EnemyFrameId[] KraidFootFrames =
    [
        EnemyFrameId.KraidLeftFootUp,
        EnemyFrameId.KraidFootDown,
        EnemyFrameId.KraidLeftFootDown
    ];

    /// <summary>
    /// Five entries: KraidLintBottom at 0 and 1, then smoke 1 to 3 at indices 2 to 4, so each smoke
    /// number is its index minus one.
    /// </summary>
    static readonly EnemyFrameId[] KraidLintBottomFrames =
    [
        EnemyFrameId.KraidLintBottom,
        EnemyFrameId.KraidLintBottom,
        EnemyFrameId.KraidLintBottomSmoke1,
        EnemyFrameId.KraidLintBottomSmoke2,
        EnemyFrameId.KraidLintBottomSmoke3
    ];

    /// <summary>
    /// Two entries, the nail at 0 and its firing id at 1.
    /// </summary>
    static readonly EnemyFrameId[] KraidFirstNailFrames =
    [
        EnemyFrameId.KraidFirstNail,
        EnemyFrameId.KraidFirstNailFiring
    ];

    /// <summary>
    /// Three entries; the two eating ids follow the base id at indices 1 and 2.
    /// </summary>
    static readonly EnemyFrameId[] BabyMetroid =
    [
        EnemyFrameId.BabyMetroid,
        EnemyFrameId.BabyMetroidEatingAustin,
        EnemyFrameId.BabyMetroidEatingAustinStatic
    ];

    /// <summary>
    /// Two entries holding the same id, so both positions give BabyMetroidSurrounded and Count is
    /// 2.
    /// </summary>
    static readonly EnemyFrameId[] BabyMetroidCutscene =
    [
        EnemyFrameId.BabyMetroidSurrounded,
        EnemyFrameId.BabyMetroidSurrounded
    ];

    /// <summary>
    /// Seven entries; the body ids fill 0 to 5 and MotherBrainHead ends the list at 6, the same id
    /// that opens MotherBrainHeadFrames.
    /// </summary>
    static readonly EnemyFrameId[] MotherBrainBodyFrames =
    [
        EnemyFrameId.MotherBrainBody,
        EnemyFrameId.MotherBrainBodyThinning1,
        EnemyFrameId.MotherBrainBodyThinning2,
        EnemyFrameId.MotherBrainBodyBursting,
        EnemyFrameId.MotherBrainBodySplattered,
        EnemyFrameId.MotherBrainBodyUnknown,
        EnemyFrameId.MotherBrainHead
    ];

    /// <summary>
    /// Six entries with MotherBrainHead at both 0 and 3; the angry and shooting ids sit between
    /// them and the two bottom-lit ids follow at 4 and 5.
    /// </summary>
    static readonly EnemyFrameId[] MotherBrainHeadFrames =
    [
        EnemyFrameId.MotherBrainHead,
        EnemyFrameId.MotherBrainHeadAngry,
        EnemyFrameId.MotherBrainHeadShooting,
        EnemyFrameId.MotherBrainHead,
        EnemyFrameId.MotherBrainHeadBottomLit,
        EnemyFrameId.MotherBrainHeadBottomLitEnding
    ];

    /// <summary>
    /// Two entries, plain tubes at 0 and the attack id at 1.
    /// </summary>
    static readonly EnemyFrameId[] MotherBrainTubesFrames =
    [
        EnemyFrameId.MotherBrainTubes,
        EnemyFrameId.MotherBrainTubesAttack
    ];

    /// <summary>
    /// Three entries: sphere, ring, then the unknown-dead id at 2.
    /// </summary>
    static readonly EnemyFrameId[] Rinka =
    [
        EnemyFrameId.RinkaSphere,
        EnemyFrameId.RinkaRing,
        EnemyFrameId.RinkaUnknownDead
    ];

    /// <summary>
    /// Two entries, the plain id at 0 and the breaking id at 1.
    /// </summary>
    static readonly EnemyFrameId[] Zebetite =
    [
        EnemyFrameId.Zebetite,
        EnemyFrameId.ZebetiteBreaking
    ];

    /// <summary>
    /// Nine distinct ids with no repeats; the ids without Eye in their names fill 0 to 4 and the
    /// four Eye ids fill 5 to 8.
    /// </summary>
    static readonly EnemyFrameId[] Phantoon =
    [
        EnemyFrameId.PhantoonClosed,
        EnemyFrameId.PhantoonUnknown,
        EnemyFrameId.PhantoonOpen,
        EnemyFrameId.PhantoonOpenMouthClosing1,
        EnemyFrameId.PhantoonOpenMouthClosing2,
        EnemyFrameId.PhantoonStartingEye,
        EnemyFrameId.PhantoonWeakenedEyeOuter,
        EnemyFrameId.PhantoonWeakenedEyeInner,
        EnemyFrameId.PhantoonDeadEye
    ];

    /// <summary>
    /// Thirteen entries whose first eight, indices 0 to 7, match RidleyFrames entry for entry; from
    /// index 8 they differ, with RidleyDying at 8 and 9 and RidleyFireball at 10, 11 and 12. The
    /// trailing comma after the last entry adds no element.
    /// </summary>
    static readonly EnemyFrameId[] CeresRidleyEntity =
    [
        EnemyFrameId.Ridley,
        EnemyFrameId.Ridley,
        EnemyFrameId.RidleyWingsHalfTucked,
        EnemyFrameId.RidleyWingsFullyTucked,
        EnemyFrameId.RidleyWingsHalfExtended,
        EnemyFrameId.RidleyWingsFullyExtended,
        EnemyFrameId.RidleyPunching,
        EnemyFrameId.RidleyArmsFullyTucked,
        EnemyFrameId.RidleyDying,
        EnemyFrameId.RidleyDying,
        EnemyFrameId.RidleyFireball,
        EnemyFrameId.RidleyFireball,
        EnemyFrameId.RidleyFireball,
    ];

    /// <summary>
    /// Thirty-eight entries. Indices 0 to 7 match CeresRidleyEntity, 8 and 9 are the two
    /// closed-mouth eye ids, and 10 is RidleyFireball. Four five-entry runs follow: 11 to 15 and 21
    /// to 25 repeat the closed-mouth dying ids in the order Open, Clos, Falling, Clos, Open, while
    /// 16 to 20 (open-mouth dying) and 26 to 30 (dead) each run Clos, Open, Falling, Clos, Open.
    /// Then come flipping at 31, walking at 32, crouching fireball at 33, the eclosion id at 34,
    /// the breakup intro at 35, and RidleyBreakupPiece at both 36 and 37.
    /// </summary>
    static readonly EnemyFrameId[] RidleyFrames =
    [
        EnemyFrameId.Ridley,
        EnemyFrameId.Ridley,
        EnemyFrameId.RidleyWingsHalfTucked,
        EnemyFrameId.RidleyWingsFullyTucked,
        EnemyFrameId.RidleyWingsHalfExtended,
        EnemyFrameId.RidleyWingsFullyExtended,
        EnemyFrameId.RidleyPunching,
        EnemyFrameId.RidleyArmsFullyTucked,
        EnemyFrameId.RidleyClosedMouthEyesClos,
        EnemyFrameId.RidleyClosedMouthEyesOpen,
        EnemyFrameId.RidleyFireball,
        EnemyFrameId.RidleyDyingMouthClosedEclOpen,
        EnemyFrameId.RidleyDyingMouthClosedEclClos,
        EnemyFrameId.RidleyDyingMouthClosedEclFalling,
        EnemyFrameId.RidleyDyingMouthClosedEclClos,
        EnemyFrameId.RidleyDyingMouthClosedEclOpen,
        EnemyFrameId.RidleyDyingMouthOpenEclClos,
        EnemyFrameId.RidleyDyingMouthOpenEclOpen,
        EnemyFrameId.RidleyDyingMouthOpenEclFalling,
        EnemyFrameId.RidleyDyingMouthOpenEclClos,
        EnemyFrameId.RidleyDyingMouthOpenEclOpen,
        EnemyFrameId.RidleyDyingMouthClosedEclOpen,
        EnemyFrameId.RidleyDyingMouthClosedEclClos,
        EnemyFrameId.RidleyDyingMouthClosedEclFalling,
        EnemyFrameId.RidleyDyingMouthClosedEclClos,
        EnemyFrameId.RidleyDyingMouthClosedEclOpen,
        EnemyFrameId.RidleyDeadMouthOpenEclClos,
        EnemyFrameId.RidleyDeadMouthOpenEclOpen,
        EnemyFrameId.RidleyDeadMouthOpenEclFalling,
        EnemyFrameId.RidleyDeadMouthOpenEclClos,
        EnemyFrameId.RidleyDeadMouthOpenEclOpen,
        EnemyFrameId.RidleyDeadFlipping,
        EnemyFrameId.RidleyWalking,
        EnemyFrameId.RidleyFireballCrouching,
        EnemyFrameId.RidleyMouthClosedEclosion,
        EnemyFrameId.RidleyBreakupIntro,
        EnemyFrameId.RidleyBreakupPiece,
        EnemyFrameId.RidleyBreakupPiece
    ];

    /// <summary>
    /// One entry, the same id that fills the last two places of RidleyFrames.
    /// </summary>
    static readonly EnemyFrameId[] RidleyBreakupPieceFrames =
    [
        EnemyFrameId.RidleyBreakupPiece
    ];

    /// <summary>
    /// Four entries: the main id at 0 and bulbs 1 to 3 at indices 1 to 3, so each bulb number
    /// equals its index.
    /// </summary>
    static readonly EnemyFrameId[] SporeSpawn =
    [
        EnemyFrameId.SporeSpawn,
        EnemyFrameId.SporeSpawnBulb1,
        EnemyFrameId.SporeSpawnBulb2,
        EnemyFrameId.SporeSpawnBulb3
    ];

    /// <summary>
    /// Twenty-four entries. Indices 0 to 8 follow the same order as the nine GoldenTorizoFrames
    /// ids: standing, three closing-mouth steps, closed, three open-mouth steps, animating.
    /// BombTorizoDead is at 9, and the chozite ids at 10, 12, 14 and 23 are separated by
    /// BombTorizoClosed at 11 and 13 and by a run of eight BombTorizoClosed entries at 15 to 22.
    /// Counting index 4 as well, BombTorizoClosed appears eleven times.
    /// </summary>
    static readonly EnemyFrameId[] BombTorizoFrames =
    [
        EnemyFrameId.BombTorizoStanding,
        EnemyFrameId.BombTorizoClosingMouth1,
        EnemyFrameId.BombTorizoClosingMouth2,
        EnemyFrameId.BombTorizoClosingMouth3,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoOpenMouth1,
        EnemyFrameId.BombTorizoOpenMouth2,
        EnemyFrameId.BombTorizoOpenMouth3,
        EnemyFrameId.BombTorizoAnimating,
        EnemyFrameId.BombTorizoDead,
        EnemyFrameId.BombTorizoShowingChoziteUnknown,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoShowingChozitePillar,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoShowingChoziteUnsuckable1,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoClosed,
        EnemyFrameId.BombTorizoShowingChoziteUnsuckable2
    ];

    /// <summary>
    /// Nine entries with no repeats, laid out like indices 0 to 8 of BombTorizoFrames; there is no
    /// dead or chozite tail here, so Count is 9.
    /// </summary>
    static readonly EnemyFrameId[] GoldenTorizoFrames =
    [
        EnemyFrameId.GoldenTorizoStanding,
        EnemyFrameId.GoldenTorizoClosingMouth1,
        EnemyFrameId.GoldenTorizoClosingMouth2,
        EnemyFrameId.GoldenTorizoClosingMouth3,
        EnemyFrameId.GoldenTorizoClosed,
        EnemyFrameId.GoldenTorizoOpenMouth1,
        EnemyFrameId.GoldenTorizoOpenMouth2,
        EnemyFrameId.GoldenTorizoOpenMouth3,
        EnemyFrameId.GoldenTorizoAnimating
    ];

    /// <summary>
    /// Three entries: the plain id, the blinking-eyes id, then the swinging id.
    /// </summary>
    static readonly EnemyFrameId[] Alcoon =
    [
        EnemyFrameId.Alcoon,
        EnemyFrameId.AlcoonBlinkingEyes,
        EnemyFrameId.AlcoonSwinging
    ];

    /// <summary>
    /// Seventeen entries drawn from ten ids. Indices 0 to 5 go left, standing left, down left, down
    /// right, standing right, right; 6 to 10 are down right, up left, up right, down left, left;
    /// StandingLeft fills 11 and 12 and StandingRight 13 and 14; the two talking ids close the list
    /// at 15 and 16.
    /// </summary>
    static readonly EnemyFrameId[] Dachora =
    [
        EnemyFrameId.DachoraLeft,
        EnemyFrameId.DachoraStandingLeft,
        EnemyFrameId.DachoraDownLeft,
        EnemyFrameId.DachoraDownRight,
        EnemyFrameId.DachoraStandingRight,
        EnemyFrameId.DachoraRight,
        EnemyFrameId.DachoraDownRight,
        EnemyFrameId.DachoraUpLeft,
        EnemyFrameId.DachoraUpRight,
        EnemyFrameId.DachoraDownLeft,
        EnemyFrameId.DachoraLeft,
        EnemyFrameId.DachoraStandingLeft,
        EnemyFrameId.DachoraStandingLeft,
        EnemyFrameId.DachoraStandingRight,
        EnemyFrameId.DachoraStandingRight,
        EnemyFrameId.DachoraTalkingLeft,
        EnemyFrameId.DachoraTalkingRight
    ];

    /// <summary>
    /// Seven entries: the escape id at 0, the upward slipping, fell-off and landing ids at 1 to 3,
    /// and the downward ones in the same order at 4 to 6, so each down id sits three places after
    /// its up id.
    /// </summary>
    static readonly EnemyFrameId[] EtecoonEscapeFrames =
    [
        EnemyFrameId.EtecoonEscapeUp,
        EnemyFrameId.EtecoonUpSlipping,
        EnemyFrameId.EtecoonUpFelloff,
        EnemyFrameId.EtecoonUpLanding,
        EnemyFrameId.EtecoonDownSlipping,
        EnemyFrameId.EtecoonDownFelloff,
        EnemyFrameId.EtecoonDownLanding
    ];

    /// <summary>
    /// Same seven-place layout as EtecoonEscapeFrames with Dachora ids, so one index picks the
    /// same-named step in either list.
    /// </summary>
    static readonly EnemyFrameId[] DachoraEscapeFrames =
    [
        EnemyFrameId.DachoraEscapeUp,
        EnemyFrameId.DachoraUpSlipping,
        EnemyFrameId.DachoraUpFelloff,
        EnemyFrameId.DachoraUpLanding,
        EnemyFrameId.DachoraDownSlipping,
        EnemyFrameId.DachoraDownFelloff,
        EnemyFrameId.DachoraDownLanding
    ];

    /// <summary>
    /// Three entries with the blink id at 1, between left at 0 and right at 2.
    /// </summary>
    static readonly EnemyFrameId[] Etecoon =
    [
        EnemyFrameId.EtecoonLeft,
        EnemyFrameId.EtecoonBlink,
        EnemyFrameId.EtecoonRight
    ];

    /// <summary>
    /// Twelve entries in two six-entry halves: right 1, 2, 3, 4, 3, 2 at indices 0 to 5 and left in
    /// the same pattern at 6 to 11. Each half rises to 4 and falls back without repeating 1; for
    /// example index 3 is AtomicRight4 and index 9 is AtomicLeft4.
    /// </summary>
    static readonly EnemyFrameId[] Atomic =
    [
        EnemyFrameId.AtomicRight1,
        EnemyFrameId.AtomicRight2,
        EnemyFrameId.AtomicRight3,
        EnemyFrameId.AtomicRight4,
        EnemyFrameId.AtomicRight3,
        EnemyFrameId.AtomicRight2,
        EnemyFrameId.AtomicLeft1,
        EnemyFrameId.AtomicLeft2,
        EnemyFrameId.AtomicLeft3,
        EnemyFrameId.AtomicLeft4,
        EnemyFrameId.AtomicLeft3,
        EnemyFrameId.AtomicLeft2
    ];

    /// <summary>
    /// Six distinct entries; the hit-with-missile and hit-with-super ids sit at 2 and 3, and the
    /// below-moving id is last at 5.
    /// </summary>
    static readonly EnemyFrameId[] Beetom =
    [
        EnemyFrameId.BeetomMoving,
        EnemyFrameId.BeetomBursting,
        EnemyFrameId.BeetomHitWithMissile,
        EnemyFrameId.BeetomHitWithSuper,
        EnemyFrameId.BeetomDead,
        EnemyFrameId.BeetomBelowMoving
    ];

    /// <summary>
    /// Three entries: the plain boulder at 0 and the two in-water electricity ids at 1 and 2.
    /// </summary>
    static readonly EnemyFrameId[] Boulder =
    [
        EnemyFrameId.Boulder,
        EnemyFrameId.BoulderInWaterElectricity1,
        EnemyFrameId.BoulderInWaterElectricity2
    ];

    /// <summary>
    /// Three entries: closed, squished, hanging.
    /// </summary>
    static readonly EnemyFrameId[] Boyon =
    [
        EnemyFrameId.BoyonClosed,
        EnemyFrameId.BoyonSquished,
        EnemyFrameId.BoyonHanging
    ];

    /// <summary>
    /// Nine entries. The three hitting-wall ids are listed in descending order, 3, 2, 1, at indices
    /// 2 to 4, so their suffix does not equal their position; BullRearing appears twice, at 6 and
    /// 8, on either side of BullWalking at 7.
    /// </summary>
    static readonly EnemyFrameId[] Bull =
    [
        EnemyFrameId.Bull,
        EnemyFrameId.BullSpawningFromOwtch,
        EnemyFrameId.BullHittingWall3,
        EnemyFrameId.BullHittingWall2,
        EnemyFrameId.BullHittingWall1,
        EnemyFrameId.BullSearching,
        EnemyFrameId.BullRearing,
        EnemyFrameId.BullWalking,
        EnemyFrameId.BullRearing
    ];

    /// <summary>
    /// Eight entries: closed at 0, then opening-closing steps 1, 2, 3, 4, 3, 2, 1 at indices 1 to
    /// 7, a run that rises to 4 and returns to 1.
    /// </summary>
    static readonly EnemyFrameId[] Cacatac =
    [
        EnemyFrameId.CacatacMouthClosed,
        EnemyFrameId.CacatacMouthOpeningClosing1,
        EnemyFrameId.CacatacMouthOpeningClosing2,
        EnemyFrameId.CacatacMouthOpeningClosing3,
        EnemyFrameId.CacatacMouthOpeningClosing4,
        EnemyFrameId.CacatacMouthOpeningClosing3,
        EnemyFrameId.CacatacMouthOpeningClosing2,
        EnemyFrameId.CacatacMouthOpeningClosing1
    ];

    /// <summary>
    /// Eight entries; ChootMouthOpening1 appears at both 1 and 7, with opening 2 and 3 at 2 and 3,
    /// jumping at 4 and the two spitting ids at 5 and 6.
    /// </summary>
    static readonly EnemyFrameId[] Choot =
    [
        EnemyFrameId.ChootBlinkingEyesMouthOpen,
        EnemyFrameId.ChootMouthOpening1,
        EnemyFrameId.ChootMouthOpening2,
        EnemyFrameId.ChootMouthOpening3,
        EnemyFrameId.ChootJumping,
        EnemyFrameId.ChootSpitting1,
        EnemyFrameId.ChootSpitting2,
        EnemyFrameId.ChootMouthOpening1
    ];

    /// <summary>
    /// Four entries; Frames registers this array under EnemyDefinitionId.Chozo.
    /// </summary>
    static readonly EnemyFrameId[] ChozoStatue =
    [
        EnemyFrameId.ChozoStatueDefault,
        EnemyFrameId.ChozoStatueShowingMissileItem1,
        EnemyFrameId.ChozoStatueShowingMissileItem2,
        EnemyFrameId.ChozoStatueTransparent
    ];

    /// <summary>
    /// One entry, registered in Frames under EnemyDefinitionId.CorpseSidehopper.
    /// </summary>
    static readonly EnemyFrameId[] DeadSidehopper =
    [
        EnemyFrameId.DeadSidehopper
    ];

    /// <summary>
    /// One entry, registered in Frames under EnemyDefinitionId.CorpseTorizo.
    /// </summary>
    static readonly EnemyFrameId[] DeadTorizo =
    [
        EnemyFrameId.DeadTorizo
    ];

    /// <summary>
    /// Single entry; the three corpse lists that follow each hold exactly one id under the key of
    /// the same name.
    /// </summary>
    static readonly EnemyFrameId[] CorpseRipperFrames =
    [
        EnemyFrameId.CorpseRipper
    ];

    static readonly EnemyFrameId[] CorpseSkreeFrames =
    [
        EnemyFrameId.CorpseSkree
    ];

    static readonly EnemyFrameId[] CorpseZoomerFrames =
    [
        EnemyFrameId.CorpseZoomer
    ];

    /// <summary>
    /// Five entries: facing left at 0, the flip toward right at 1, facing right at 2, the flip
    /// toward left at 3, diving at 4.
    /// </summary>
    static readonly EnemyFrameId[] SciserFrames =
    [
        EnemyFrameId.SciserMovingFacingLeft,
        EnemyFrameId.SciserFlippingToFaceRight1,
        EnemyFrameId.SciserMovingFacingRight,
        EnemyFrameId.SciserFlippingToFaceLeft,
        EnemyFrameId.SciserDiving
    ];

    /// <summary>
    /// Twelve entries. ZeroFallingWithPincersClosedUnknown appears at 5 and 9 and ZeroFalling fills
    /// both 10 and 11; the moving-left falling ids are at 2 and 4 and the moving-right ones at 6
    /// and 8.
    /// </summary>
    static readonly EnemyFrameId[] ZeroFrames =
    [
        EnemyFrameId.Zero,
        EnemyFrameId.ZeroCrawling,
        EnemyFrameId.ZeroFallingWithPincersOpenMovingLeft,
        EnemyFrameId.ZeroLanderWithPincersClosed,
        EnemyFrameId.ZeroFallingWithPincersClosedMovingLeft,
        EnemyFrameId.ZeroFallingWithPincersClosedUnknown,
        EnemyFrameId.ZeroFallingWithPincersOpenMovingRight,
        EnemyFrameId.ZeroJumping,
        EnemyFrameId.ZeroFallingWithPincersClosedMovingRight,
        EnemyFrameId.ZeroFallingWithPincersClosedUnknown,
        EnemyFrameId.ZeroFalling,
        EnemyFrameId.ZeroFalling
    ];

    /// <summary>
    /// Three entries: left, right, then the ice-or-fire id at 2.
    /// </summary>
    static readonly EnemyFrameId[] ViolaFrames =
    [
        EnemyFrameId.ViolaLeft,
        EnemyFrameId.ViolaRight,
        EnemyFrameId.ViolaIceOrFire
    ];

    /// <summary>
    /// Four entries alternating left, right, left, right, so even indices give ZeelaLeft and odd
    /// ones ZeelaRight.
    /// </summary>
    static readonly EnemyFrameId[] ZeelaFrames =
    [
        EnemyFrameId.ZeelaLeft,
        EnemyFrameId.ZeelaRight,
        EnemyFrameId.ZeelaLeft,
        EnemyFrameId.ZeelaRight
    ];

    /// <summary>
    /// Five entries, 1, 2, 3, 2, 1, symmetric around index 2, so the first and last places hold the
    /// same id.
    /// </summary>
    static readonly EnemyFrameId[] Multiviola =
    [
        EnemyFrameId.Multiviola1,
        EnemyFrameId.Multiviola2,
        EnemyFrameId.Multiviola3,
        EnemyFrameId.Multiviola2,
        EnemyFrameId.Multiviola1
    ];

    /// <summary>
    /// Four distinct entries in the listed order, starting from the in-wall id.
    /// </summary>
    static readonly EnemyFrameId[] Dragon =
    [
        EnemyFrameId.DragonInWall,
        EnemyFrameId.DragonTransitioning,
        EnemyFrameId.DragonResumingAttack,
        EnemyFrameId.DragonExtendedTransitionalArms
    ];

    /// <summary>
    /// Three entries: in ceiling, descending, in shaft.
    /// </summary>
    static readonly EnemyFrameId[] Elevator =
    [
        EnemyFrameId.ElevatorInCeiling,
        EnemyFrameId.ElevatorDescending,
        EnemyFrameId.ElevatorInShaft
    ];

    /// <summary>
    /// Five distinct entries; the fully-hidden and faceless ids come last at 3 and 4.
    /// </summary>
    static readonly EnemyFrameId[] EvirFrames =
    [
        EnemyFrameId.Evir,
        EnemyFrameId.EvirNotHiding,
        EnemyFrameId.EvirCoupleFramesBeforeHiding,
        EnemyFrameId.EvirFullyHidden,
        EnemyFrameId.EvirFaceless
    ];

    /// <summary>
    /// Three entries for the projectile definition: two spawning ids, then the spawned id at 2.
    /// </summary>
    static readonly EnemyFrameId[] EvirProjectileFrames =
    [
        EnemyFrameId.EvirProjectileSpawning,
        EnemyFrameId.EvirProjectileSpawningSpinning,
        EnemyFrameId.EvirProjectileSpawned
    ];

    /// <summary>
    /// Two entries, normal at 0 and hidden-by-door at 1.
    /// </summary>
    static readonly EnemyFrameId[] BlueBrinstarFaceBlock =
    [
        EnemyFrameId.BlueBrinstarFaceBlockNormal,
        EnemyFrameId.BlueBrinstarFaceBlockHiddenByDoor
    ];

    /// <summary>
    /// Seventeen entries. Indices 0 to 9 form a mirrored glow run: standing twice, glowing 1, 2, 3,
    /// 3, 2, 1, standing twice. The remaining ids follow singly from 10 to 15, and
    /// FireFleaFallingWhileOpen, already at 14, appears again at 16 after FireFleaDead at 15.
    /// </summary>
    static readonly EnemyFrameId[] Fireflea =
    [
        EnemyFrameId.FireFleaStanding,
        EnemyFrameId.FireFleaStanding,
        EnemyFrameId.FireFleaGlowing1,
        EnemyFrameId.FireFleaGlowing2,
        EnemyFrameId.FireFleaGlowing3,
        EnemyFrameId.FireFleaGlowing3,
        EnemyFrameId.FireFleaGlowing2,
        EnemyFrameId.FireFleaGlowing1,
        EnemyFrameId.FireFleaStanding,
        EnemyFrameId.FireFleaStanding,
        EnemyFrameId.FireFleaHitWithMissile,
        EnemyFrameId.FireFleaLandingWhileFalling,
        EnemyFrameId.FireFleaUnknown,
        EnemyFrameId.FireFleaJumping,
        EnemyFrameId.FireFleaFallingWhileOpen,
        EnemyFrameId.FireFleaDead,
        EnemyFrameId.FireFleaFallingWhileOpen
    ];

    /// <summary>
    /// Four entries, flying 1, 2, 1, 3, so FliesFlying1 holds both even indices.
    /// </summary>
    static readonly EnemyFrameId[] Flies =
    [
        EnemyFrameId.FliesFlying1,
        EnemyFrameId.FliesFlying2,
        EnemyFrameId.FliesFlying1,
        EnemyFrameId.FliesFlying3
    ];

    /// <summary>
    /// Seven entries: mouth open at 0, mouth closed at 1, then bubble steps 1, 2, 3, 2, 1 at
    /// indices 2 to 6.
    /// </summary>
    static readonly EnemyFrameId[] NamiheFrames =
    [
        EnemyFrameId.NamiheMouthOpen,
        EnemyFrameId.NamiheMouthClosed,
        EnemyFrameId.NamiheBlowingBubble1,
        EnemyFrameId.NamiheBlowingBubble2,
        EnemyFrameId.NamiheBlowingBubble3,
        EnemyFrameId.NamiheBlowingBubble2,
        EnemyFrameId.NamiheBlowingBubble1
    ];

    /// <summary>
    /// Same seven-place layout as NamiheFrames, so index 4 is the third bubble step in both lists.
    /// </summary>
    static readonly EnemyFrameId[] FuneFrames =
    [
        EnemyFrameId.FuneMouthOpen,
        EnemyFrameId.FuneMouthClosed,
        EnemyFrameId.FuneBlowingBubble1,
        EnemyFrameId.FuneBlowingBubble2,
        EnemyFrameId.FuneBlowingBubble3,
        EnemyFrameId.FuneBlowingBubble2,
        EnemyFrameId.FuneBlowingBubble1
    ];

    /// <summary>
    /// Ten entries: intro at 0, no thrusters at 1, warming up 1, 2, 3, 2, 1 at 2 to 6, fully warmed
    /// at 7, then warming down 2 at 8 and warming down 1 at 9.
    /// </summary>
    static readonly EnemyFrameId[] ShipTopFrames =
    [
        EnemyFrameId.ShipTopIntro,
        EnemyFrameId.ShipTopNoThrusters,
        EnemyFrameId.ShipTopThrustersWarmingUp1,
        EnemyFrameId.ShipTopThrustersWarmingUp2,
        EnemyFrameId.ShipTopThrustersWarmingUp3,
        EnemyFrameId.ShipTopThrustersWarmingUp2,
        EnemyFrameId.ShipTopThrustersWarmingUp1,
        EnemyFrameId.ShipTopThrustersFullyWarmed,
        EnemyFrameId.ShipTopThrustersWarmingDown2,
        EnemyFrameId.ShipTopThrustersWarmingDown1
    ];

    /// <summary>
    /// Three entries: with door, opening, without door.
    /// </summary>
    static readonly EnemyFrameId[] ShipBottomEntranceFrames =
    [
        EnemyFrameId.ShipBottomEntranceWithDoor,
        EnemyFrameId.ShipBottomEntranceOpeningOpendoor,
        EnemyFrameId.ShipBottomEntranceWithoutDoor
    ];

    /// <summary>
    /// Nine entries. The two warming-up ids, the fully-warmed id and the two after-firing ids fill
    /// 0 to 4, HibashiFading repeats at 5, 6 and 7, and HibashiFiring comes last at 8.
    /// </summary>
    static readonly EnemyFrameId[] Hibashi =
    [
        EnemyFrameId.HibashiWarmingUp1,
        EnemyFrameId.HibashiWarmingUp2,
        EnemyFrameId.HibashiFullyWarmedUp,
        EnemyFrameId.HibashiAfterFiring1,
        EnemyFrameId.HibashiAfterFiring2,
        EnemyFrameId.HibashiFading,
        EnemyFrameId.HibashiFading,
        EnemyFrameId.HibashiFading,
        EnemyFrameId.HibashiFiring
    ];

    /// <summary>
    /// Two entries, the plain id at 0 and the charged jump at 1; the large variant below keeps the
    /// same two-place layout.
    /// </summary>
    static readonly EnemyFrameId[] SidehopperFrames =
    [
        EnemyFrameId.Sidehopper,
        EnemyFrameId.SidehopperJumpingCharged
    ];

    static readonly EnemyFrameId[] SidehopperLargeFrames =
    [
        EnemyFrameId.SidehopperLarge,
        EnemyFrameId.SidehopperLargeJumpingCharged
    ];

    /// <summary>
    /// Three entries: standing, crouching, jumping; DessgeegaFrames uses the same order for its own
    /// ids.
    /// </summary>
    static readonly EnemyFrameId[] DessgeegaLargeFrames =
    [
        EnemyFrameId.DessgeegaLarge,
        EnemyFrameId.DessgeegaLargeCrouching,
        EnemyFrameId.DessgeegaLargeJumping
    ];

    static readonly EnemyFrameId[] DessgeegaFrames =
    [
        EnemyFrameId.Dessgeega,
        EnemyFrameId.DessgeegaCrouching,
        EnemyFrameId.DessgeegaJumping
    ];

    /// <summary>
    /// Four distinct entries: left, right, then the grabbing and gripping ids at 2 and 3.
    /// </summary>
    static readonly EnemyFrameId[] Kago =
    [
        EnemyFrameId.KagoLeft,
        EnemyFrameId.KagoRight,
        EnemyFrameId.KagoGrabbingNavi,
        EnemyFrameId.KagoGripping
    ];

    /// <summary>
    /// Five entries: left-facing ids at 0 to 2 with the wing-spreading id at 1, then facing right
    /// at 3 and flying facing right at 4.
    /// </summary>
    static readonly EnemyFrameId[] KihunterGreenFrames =
    [
        EnemyFrameId.KihunterGreenFacingLeft,
        EnemyFrameId.KihunterGreenSpreadingWings,
        EnemyFrameId.KihunterGreenFlyingFacingLeft,
        EnemyFrameId.KihunterGreenFacingRight,
        EnemyFrameId.KihunterGreenFlyingFacingRight
    ];

    /// <summary>
    /// Two entries for the separate wings definition: unfolding at 0, folding at 1.
    /// </summary>
    static readonly EnemyFrameId[] KihunterGreenWingsFrames =
    [
        EnemyFrameId.KihunterGreenUnfoldingWings,
        EnemyFrameId.KihunterGreenFoldingWings
    ];

    /// <summary>
    /// Six entries: spread wings, stop belching, stop flying, then flying 1 to 3 at indices 3 to 5.
    /// </summary>
    static readonly EnemyFrameId[] KzanTopFrames =
    [
        EnemyFrameId.KzanTopSpreadWings,
        EnemyFrameId.KzanTopStopBelchingWings,
        EnemyFrameId.KzanTopStopFlyingWings,
        EnemyFrameId.KzanTopFlyingWings1,
        EnemyFrameId.KzanTopFlyingWings2,
        EnemyFrameId.KzanTopFlyingWings3
    ];

    /// <summary>
    /// Seven entries whose first six follow KzanTopFrames place for place; KzanBottomBelching at 6
    /// has no counterpart in the top list.
    /// </summary>
    static readonly EnemyFrameId[] KzanBottomFrames =
    [
        EnemyFrameId.KzanBottomSpreadWings,
        EnemyFrameId.KzanBottomStopBelchingWings,
        EnemyFrameId.KzanBottomStopFlyingWings,
        EnemyFrameId.KzanBottomFlyingWings1,
        EnemyFrameId.KzanBottomFlyingWings2,
        EnemyFrameId.KzanBottomFlyingWings3,
        EnemyFrameId.KzanBottomBelching
    ];

    /// <summary>
    /// Two entries, the plain id and the jumping id.
    /// </summary>
    static readonly EnemyFrameId[] Squeept =
    [
        EnemyFrameId.Squeept,
        EnemyFrameId.SqueeptJumping
    ];

    /// <summary>
    /// Twelve entries. Indices 3 to 9 run lighting 1, 2, 3, 4, 3, 2, 1, then the lighting 4 id
    /// appears again at 10 and the awake id ends the list at 11.
    /// </summary>
    static readonly EnemyFrameId[] Magdollite =
    [
        EnemyFrameId.MagdoliteClosed,
        EnemyFrameId.MagdoliteHitWithBeam,
        EnemyFrameId.MagdoliteEmergingFromLava,
        EnemyFrameId.MagdoliteLighting1,
        EnemyFrameId.MagdoliteLighting2,
        EnemyFrameId.MagdoliteLighting3,
        EnemyFrameId.MagdoliteLighting4,
        EnemyFrameId.MagdoliteLighting3,
        EnemyFrameId.MagdoliteLighting2,
        EnemyFrameId.MagdoliteLighting1,
        EnemyFrameId.MagdoliteLighting4,
        EnemyFrameId.MagdoliteAwake
    ];

    /// <summary>
    /// Six entries in two three-entry groups: standing left and the two right-to-left climbing ids
    /// at 0 to 2, then standing right and the two left-to-right climbing ids at 3 to 5.
    /// </summary>
    static readonly EnemyFrameId[] MamaTurtleFrames =
    [
        EnemyFrameId.MamaTurtleStandingLeft,
        EnemyFrameId.MamaTurtleClimbingRightToLeftOnVertical,
        EnemyFrameId.MamaTurtleClimbingRightToLeftOnVerticalOffset,
        EnemyFrameId.MamaTurtleStandingRight,
        EnemyFrameId.MamaTurtleClimbingLeftToRightOnVertical,
        EnemyFrameId.MamaTurtleClimbingLeftToRightOnVerticalOffset
    ];

    /// <summary>
    /// Twenty-four entries in two twelve-entry halves with the same order: crouched, looking up or
    /// around, react 1 and 2, then head 1 to 8. The left half fills 0 to 11 and the right half 12
    /// to 23, so each right id sits twelve places after its left counterpart; for example left head
    /// 3 is at 6 and right head 3 at 18.
    /// </summary>
    static readonly EnemyFrameId[] BabyTurtleFrames =
    [
        EnemyFrameId.BabyTurtleCrouchedLeft,
        EnemyFrameId.BabyTurtleLeftLookingUpOrAround,
        EnemyFrameId.BabyTurtleLeftReact1,
        EnemyFrameId.BabyTurtleLeftReact2,
        EnemyFrameId.BabyTurtleStandingOnAustinLeftHead1,
        EnemyFrameId.BabyTurtleStandingOnAustinLeftHead2,
        EnemyFrameId.BabyTurtleStandingOnAustinLeftHead3,
        EnemyFrameId.BabyTurtleStandingOnAustinLeftHead4,
        EnemyFrameId.BabyTurtleStandingOnAustinLeftHead5,
        EnemyFrameId.BabyTurtleStandingOnAustinLeftHead6,
        EnemyFrameId.BabyTurtleStandingOnAustinLeftHead7,
        EnemyFrameId.BabyTurtleStandingOnAustinLeftHead8,
        EnemyFrameId.BabyTurtleCrouchedRight,
        EnemyFrameId.BabyTurtleRightLookingUpOrAround,
        EnemyFrameId.BabyTurtleRightReact1,
        EnemyFrameId.BabyTurtleRightReact2,
        EnemyFrameId.BabyTurtleStandingOnAustinRightHead1,
        EnemyFrameId.BabyTurtleStandingOnAustinRightHead2,
        EnemyFrameId.BabyTurtleStandingOnAustinRightHead3,
        EnemyFrameId.BabyTurtleStandingOnAustinRightHead4,
        EnemyFrameId.BabyTurtleStandingOnAustinRightHead5,
        EnemyFrameId.BabyTurtleStandingOnAustinRightHead6,
        EnemyFrameId.BabyTurtleStandingOnAustinRightHead7,
        EnemyFrameId.BabyTurtleStandingOnAustinRightHead8
    ];

    /// <summary>
    /// Five entries, 1, 2, 3, 2, 1, mirrored around index 2 like Multiviola.
    /// </summary>
    static readonly EnemyFrameId[] Oum =
    [
        EnemyFrameId.Oum1,
        EnemyFrameId.Oum2,
        EnemyFrameId.Oum3,
        EnemyFrameId.Oum2,
        EnemyFrameId.Oum1
    ];

    /// <summary>
    /// Four entries: a mouth-open pair at 0 and 1 and a mouth-closed pair at 2 and 3, each pair
    /// listing the part id before the blue-wing id.
    /// </summary>
    static readonly EnemyFrameId[] Metaree =
    [
        EnemyFrameId.MetaReeMouthOpenPart,
        EnemyFrameId.MetaReeMouthOpenBlueWing,
        EnemyFrameId.MetaReeMouthClosedPart,
        EnemyFrameId.MetaReeMouthClosedBlueWing
    ];

    /// <summary>
    /// Four distinct entries ordered nearly open, half open, fully open, fully closed.
    /// </summary>
    static readonly EnemyFrameId[] Metroid =
    [
        EnemyFrameId.MetroidNearlyOpenedMouth,
        EnemyFrameId.MetroidHalfOpenedMouth,
        EnemyFrameId.MetroidFullyOpenMouth,
        EnemyFrameId.MetroidFullyClosedMouth
    ];

    /// <summary>
    /// Three entries going from open to half closed to fully closed.
    /// </summary>
    static readonly EnemyFrameId[] Mochtroid =
    [
        EnemyFrameId.MochtroidMouthOpen,
        EnemyFrameId.MochtroidMouthHalfClosed,
        EnemyFrameId.MochtroidFullyClosedMouth
    ];

    /// <summary>
    /// Two entries: flashing and unknown.
    /// </summary>
    static readonly EnemyFrameId[] MorphBallEye =
    [
        EnemyFrameId.MorphBallEyeFlashing,
        EnemyFrameId.MorphBallEyeUnknown
    ];

    /// <summary>
    /// Three entries from open through partly open to closed.
    /// </summary>
    static readonly EnemyFrameId[] NoobTube =
    [
        EnemyFrameId.NoobTubeOpen,
        EnemyFrameId.NoobTubePartlyOpen,
        EnemyFrameId.NoobTubeClosed
    ];

    /// <summary>
    /// Four entries, 1, 2, 1, 3, the same pattern as Flies.
    /// </summary>
    static readonly EnemyFrameId[] NuclearWaffle =
    [
        EnemyFrameId.NuclearWaffle1,
        EnemyFrameId.NuclearWaffle2,
        EnemyFrameId.NuclearWaffle1,
        EnemyFrameId.NuclearWaffle3
    ];

    /// <summary>
    /// Eight entries: forward at 0, riding at 1, then moving left and its wall hit at 2 and 3,
    /// OwtchTurning at 4, the right wall hit and moving right at 5 and 6, and OwtchTurning again at
    /// 7.
    /// </summary>
    static readonly EnemyFrameId[] Owtch =
    [
        EnemyFrameId.OwtchForward,
        EnemyFrameId.OwtchRiding,
        EnemyFrameId.OwtchMovingLeft,
        EnemyFrameId.OwtchMovingLeftHittingWall,
        EnemyFrameId.OwtchTurning,
        EnemyFrameId.OwtchMovingRightHittingWall,
        EnemyFrameId.OwtchMovingRight,
        EnemyFrameId.OwtchTurning
    ];

    /// <summary>
    /// Eight entries: retreating 1 to 3 at 0 to 2, shaft 1 to 5 at 3 to 7.
    /// </summary>
    static readonly EnemyFrameId[] ZebFrames =
    [
        EnemyFrameId.RetreatingZeb1,
        EnemyFrameId.RetreatingZeb2,
        EnemyFrameId.RetreatingZeb3,
        EnemyFrameId.ShaftZeb1,
        EnemyFrameId.ShaftZeb2,
        EnemyFrameId.ShaftZeb3,
        EnemyFrameId.ShaftZeb4,
        EnemyFrameId.ShaftZeb5
    ];

    /// <summary>
    /// Seven entries; with only two retreating ids, shaft 1 to 5 sit at 2 to 6, one place earlier
    /// than in ZebFrames, so positions in the two lists do not line up.
    /// </summary>
    static readonly EnemyFrameId[] ZebboFrames =
    [
        EnemyFrameId.RetreatingZebbo1,
        EnemyFrameId.RetreatingZebbo2,
        EnemyFrameId.ShaftZebbo1,
        EnemyFrameId.ShaftZebbo2,
        EnemyFrameId.ShaftZebbo3,
        EnemyFrameId.ShaftZebbo4,
        EnemyFrameId.ShaftZebbo5
    ];

    /// <summary>
    /// Six entries: the two single ids at 0 and 1, then the four double combinations at 2 to 5,
    /// ordered closed over closed, closed over open, open over closed, open over open.
    /// </summary>
    static readonly EnemyFrameId[] GametFrames =
    [
        EnemyFrameId.GametSingleClosed,
        EnemyFrameId.GametSingleOpen,
        EnemyFrameId.GametDoubleClosedOverClosed,
        EnemyFrameId.GametDoubleClosedOverOpen,
        EnemyFrameId.GametDoubleOpenOverClosed,
        EnemyFrameId.GametDoubleOpenOverOpen
    ];

    /// <summary>
    /// Fifteen entries. Crawling at 0 leads into taking-off-wings 1 to 4 at 1 to 4 and GeegaFlying1
    /// at 5, then the wing ids run back 4 to 1 at 6 to 9, followed by GeegaFlying2 at 10,
    /// GeegaFlying1 again at 11, and GeegaCrawling repeated at 12, 13 and 14.
    /// </summary>
    static readonly EnemyFrameId[] GeegaFrames =
    [
        EnemyFrameId.GeegaCrawling,
        EnemyFrameId.GeegaTakingOffWings1,
        EnemyFrameId.GeegaTakingOffWings2,
        EnemyFrameId.GeegaTakingOffWings3,
        EnemyFrameId.GeegaTakingOffWings4,
        EnemyFrameId.GeegaFlying1,
        EnemyFrameId.GeegaTakingOffWings4,
        EnemyFrameId.GeegaTakingOffWings3,
        EnemyFrameId.GeegaTakingOffWings2,
        EnemyFrameId.GeegaTakingOffWings1,
        EnemyFrameId.GeegaFlying2,
        EnemyFrameId.GeegaFlying1,
        EnemyFrameId.GeegaCrawling,
        EnemyFrameId.GeegaCrawling,
        EnemyFrameId.GeegaCrawling
    ];

    /// <summary>
    /// Two entries whose ids carry no SuspensorPlatform prefix: IntroMetroidLab at 0 and
    /// FinalMetroidLab at 1.
    /// </summary>
    static readonly EnemyFrameId[] SuspensorPlatformFrames =
    [
        EnemyFrameId.IntroMetroidLab,
        EnemyFrameId.FinalMetroidLab
    ];

    /// <summary>
    /// Six entries: 1, 2, 3, then 1 and 2 again at 3 and 4, and TripperAngry at 5.
    /// </summary>
    static readonly EnemyFrameId[] TripperFrames =
    [
        EnemyFrameId.Tripper1,
        EnemyFrameId.Tripper2,
        EnemyFrameId.Tripper3,
        EnemyFrameId.Tripper1,
        EnemyFrameId.Tripper2,
        EnemyFrameId.TripperAngry
    ];

    /// <summary>
    /// Ten entries: PolypStanding nine times at 0 to 8 and PolypStandingAngry only at 9, so Count
    /// is 10 with two distinct ids.
    /// </summary>
    static readonly EnemyFrameId[] Polyp =
    [
        EnemyFrameId.PolypStanding,
        EnemyFrameId.PolypStanding,
        EnemyFrameId.PolypStanding,
        EnemyFrameId.PolypStanding,
        EnemyFrameId.PolypStanding,
        EnemyFrameId.PolypStanding,
        EnemyFrameId.PolypStanding,
        EnemyFrameId.PolypStanding,
        EnemyFrameId.PolypStanding,
        EnemyFrameId.PolypStandingAngry
    ];

    /// <summary>
    /// Ten entries: expanded 1 to 4 at 0 to 3, then PowampFlyingSideways1 three times at 4 to 6 and
    /// PowampFlyingSideways2 three times at 7 to 9.
    /// </summary>
    static readonly EnemyFrameId[] Powamp =
    [
        EnemyFrameId.PowampExpanded1,
        EnemyFrameId.PowampExpanded2,
        EnemyFrameId.PowampExpanded3,
        EnemyFrameId.PowampExpanded4,
        EnemyFrameId.PowampFlyingSideways1,
        EnemyFrameId.PowampFlyingSideways1,
        EnemyFrameId.PowampFlyingSideways1,
        EnemyFrameId.PowampFlyingSideways2,
        EnemyFrameId.PowampFlyingSideways2,
        EnemyFrameId.PowampFlyingSideways2
    ];

    /// <summary>
    /// Two entries, Puyo at 0 and Puyo1 at 1.
    /// </summary>
    static readonly EnemyFrameId[] Puyo =
    [
        EnemyFrameId.Puyo,
        EnemyFrameId.Puyo1
    ];

    /// <summary>
    /// Eight entries: closed, open, then the pancake ids with suffixes 1 to 5 at indices 2 to 6 and
    /// suffix 9 at index 7, so suffixes are not positions.
    /// </summary>
    static readonly EnemyFrameId[] Geruta =
    [
        EnemyFrameId.GerutaClosed,
        EnemyFrameId.GerutaOpen,
        EnemyFrameId.GerutaEvilEyePancake1,
        EnemyFrameId.GerutaEvilEyePancake2,
        EnemyFrameId.GerutaEvilEyePancake3,
        EnemyFrameId.GerutaEvilEyePancake4,
        EnemyFrameId.GerutaEvilEyePancake5,
        EnemyFrameId.GerutaEvilEyePancake9
    ];

    /// <summary>
    /// Two entries: horizontal travel at 0, dropping vertically at 1.
    /// </summary>
    static readonly EnemyFrameId[] Holtz =
    [
        EnemyFrameId.HoltzHorizontalTravel,
        EnemyFrameId.HoltzDroppingVertically
    ];

    /// <summary>
    /// Fourteen entries. Grounded 1 to 3 fill 0 to 2; the angry, invincible, normal and
    /// transitioning ids follow as left-right pairs at 3 and 4, 5 and 6, 7 and 8, 9 and 10, so left
    /// ids sit at odd indices and right ids at even ones; jumping, unknown and dead end the list at
    /// 11 to 13.
    /// </summary>
    static readonly EnemyFrameId[] Rio =
    [
        EnemyFrameId.RioGrounded1,
        EnemyFrameId.RioGrounded2,
        EnemyFrameId.RioGrounded3,
        EnemyFrameId.RioGroundedAngryLeft,
        EnemyFrameId.RioGroundedAngryRight,
        EnemyFrameId.RioGroundedInvincibleLeft,
        EnemyFrameId.RioGroundedInvincibleRight,
        EnemyFrameId.RioGroundedNormalLeft,
        EnemyFrameId.RioGroundedNormalRight,
        EnemyFrameId.RioGroundedTransitioningLeft,
        EnemyFrameId.RioGroundedTransitioningRight,
        EnemyFrameId.RioJumping,
        EnemyFrameId.RioUnknown,
        EnemyFrameId.RioDead
    ];

    /// <summary>
    /// Two entries, facing left at 0 and facing right at 1, the same layout as RipperFrames.
    /// </summary>
    static readonly EnemyFrameId[] GrappleRipperFrames =
    [
        EnemyFrameId.GrappleRipperFacingLeft,
        EnemyFrameId.GrappleRipperFacingRight
    ];

    static readonly EnemyFrameId[] RipperFrames =
    [
        EnemyFrameId.RipperFacingLeft,
        EnemyFrameId.RipperFacingRight
    ];

    /// <summary>
    /// Three entries, the moving ids 1 to 3 at indices 0 to 2.
    /// </summary>
    static readonly EnemyFrameId[] Sbug =
    [
        EnemyFrameId.SbugMoving1,
        EnemyFrameId.SbugMoving2,
        EnemyFrameId.SbugMoving3
    ];

    /// <summary>
    /// Eight entries, Shaktool1 to Shaktool8, each at its suffix minus one.
    /// </summary>
    static readonly EnemyFrameId[] Shaktool =
    [
        EnemyFrameId.Shaktool1,
        EnemyFrameId.Shaktool2,
        EnemyFrameId.Shaktool3,
        EnemyFrameId.Shaktool4,
        EnemyFrameId.Shaktool5,
        EnemyFrameId.Shaktool6,
        EnemyFrameId.Shaktool7,
        EnemyFrameId.Shaktool8
    ];

    /// <summary>
    /// Three entries: growing, maximum size, shooting.
    /// </summary>
    static readonly EnemyFrameId[] ShutterGrowingFrames =
    [
        EnemyFrameId.ShutterGrowing,
        EnemyFrameId.ShutterMaximumSize,
        EnemyFrameId.ShutterShooting
    ];

    /// <summary>
    /// Four entries; ShutterShootableOneShot at 1 pushes maximum size and shooting to 2 and 3, one
    /// place later than in ShutterGrowingFrames.
    /// </summary>
    static readonly EnemyFrameId[] ShutterShootableFrames =
    [
        EnemyFrameId.ShutterShootableGrowing,
        EnemyFrameId.ShutterShootableOneShot,
        EnemyFrameId.ShutterShootableMaximumSize,
        EnemyFrameId.ShutterShootableShooting
    ];

    /// <summary>
    /// Six distinct entries, from retracted upward at 0 to KamerSpinning180 at 5.
    /// </summary>
    static readonly EnemyFrameId[] KamerFrames =
    [
        EnemyFrameId.KamerRetractedUpward,
        EnemyFrameId.KamerUnclosed,
        EnemyFrameId.KamerClosingInward,
        EnemyFrameId.KamerPartlySpinning,
        EnemyFrameId.KamerSpinning,
        EnemyFrameId.KamerSpinning180
    ];

    /// <summary>
    /// Six distinct entries in the listed order, ending with the falling id at 5.
    /// </summary>
    static readonly EnemyFrameId[] Skree =
    [
        EnemyFrameId.SkreeStanding,
        EnemyFrameId.SkreeCrouching,
        EnemyFrameId.SkreeSpreadingWings,
        EnemyFrameId.SkreeStopFlapping,
        EnemyFrameId.SkreeShrugging,
        EnemyFrameId.SkreeFalling
    ];

    /// <summary>
    /// Eight entries: SkulteraStanding at 0 and 1, then six distinct ids ending with the crouching
    /// id at 7.
    /// </summary>
    static readonly EnemyFrameId[] Skultera =
    [
        EnemyFrameId.SkulteraStanding,
        EnemyFrameId.SkulteraStanding,
        EnemyFrameId.SkulteraJumpingFromCrouch,
        EnemyFrameId.SkulteraRising,
        EnemyFrameId.SkulteraGettingHit,
        EnemyFrameId.SkulteraShootingUpward1,
        EnemyFrameId.SkulteraShootingUpward2,
        EnemyFrameId.SkulteraCrouching
    ];

    /// <summary>
    /// Eighteen entries. NinjaSpacePirateStandingFacingLeft appears at 1 and 6; indices 1 to 5 and
    /// 7 to 11 are two five-entry groups of standing, moving, jumping, falling and crouching ids;
    /// the falling and crouching ids without a facing sit at 12 and 13; each ascending id fills two
    /// places, left at 14 and 15, right at 16 and 17.
    /// </summary>
    static readonly EnemyFrameId[] NinjaSpacePirate =
    [
        EnemyFrameId.NinjaSpacePirateUnknown,
        EnemyFrameId.NinjaSpacePirateStandingFacingLeft,
        EnemyFrameId.NinjaSpacePirateMovingFacingLeft,
        EnemyFrameId.NinjaSpacePirateJumpingFacingLeft,
        EnemyFrameId.NinjaSpacePirateFallingFacingLeft,
        EnemyFrameId.NinjaSpacePirateCrouchingFacingRight,
        EnemyFrameId.NinjaSpacePirateStandingFacingLeft,
        EnemyFrameId.NinjaSpacePirateStandingFacingRight,
        EnemyFrameId.NinjaSpacePirateMovingFacingRight,
        EnemyFrameId.NinjaSpacePirateJumpingFacingRight,
        EnemyFrameId.NinjaSpacePirateFallingFacingRight,
        EnemyFrameId.NinjaSpacePirateCrouchingFacingLeft,
        EnemyFrameId.NinjaSpacePirateFalling,
        EnemyFrameId.NinjaSpacePirateCrouching,
        EnemyFrameId.NinjaSpacePirateAscendingFacingLeft,
        EnemyFrameId.NinjaSpacePirateAscendingFacingLeft,
        EnemyFrameId.NinjaSpacePirateAscendingFacingRight,
        EnemyFrameId.NinjaSpacePirateAscendingFacingRight
    ];

    /// <summary>
    /// Five entries: scanning left and right at 0 and 1, jumping left and right at 2 and 3, dying
    /// at 4.
    /// </summary>
    static readonly EnemyFrameId[] WalkingSpacePirate =
    [
        EnemyFrameId.WalkingSpacePirateScanningFacingLeft,
        EnemyFrameId.WalkingSpacePirateScanningFacingRight,
        EnemyFrameId.WalkingSpacePirateJumpingFacingLeft,
        EnemyFrameId.WalkingSpacePirateJumpingFacingRight,
        EnemyFrameId.WalkingSpacePirateDying
    ];

    /// <summary>
    /// Eleven entries. The far scanning ids fill 0 to 3 and the near ones 4 to 7 in the same order,
    /// so each near id sits four places after its far counterpart; the three firing ids at 8 to 10
    /// are all facing-right ids.
    /// </summary>
    static readonly EnemyFrameId[] WallSpacePirate =
    [
        EnemyFrameId.WallSpacePirateFarScanningRightFacingLeft,
        EnemyFrameId.WallSpacePirateFarScanningLeftFacingLeft,
        EnemyFrameId.WallSpacePirateFarScanningLeftFacingRight,
        EnemyFrameId.WallSpacePirateFarScanningRightFacingRight,
        EnemyFrameId.WallSpacePirateNearScanningRightFacingLeft,
        EnemyFrameId.WallSpacePirateNearScanningLeftFacingLeft,
        EnemyFrameId.WallSpacePirateNearScanningLeftFacingRight,
        EnemyFrameId.WallSpacePirateNearScanningRightFacingRight,
        EnemyFrameId.WallSpacePirateFiringFarLaserFacingRight,
        EnemyFrameId.WallSpacePirateFiringNearLaserFacingRight,
        EnemyFrameId.WallSpacePirateFiringMissilesFacingRight
    ];

    /// <summary>
    /// Four entries, Spark1 to Spark4 at indices 0 to 3.
    /// </summary>
    static readonly EnemyFrameId[] Spark =
    [
        EnemyFrameId.Spark1,
        EnemyFrameId.Spark2,
        EnemyFrameId.Spark3,
        EnemyFrameId.Spark4
    ];

    /// <summary>
    /// Five entries: approaching, the two retracting ids, then the two no-wings ids at 3 and 4.
    /// </summary>
    static readonly EnemyFrameId[] Waver =
    [
        EnemyFrameId.WaverApproaching,
        EnemyFrameId.WaverRetracting,
        EnemyFrameId.WaverRetractingQuick,
        EnemyFrameId.WaverNoWings1,
        EnemyFrameId.WaverNoWings2
    ];

    /// <summary>
    /// Thirteen entries: moving right 1, 2, 3, 4, 3, 2 at 0 to 5, moving left in the same pattern
    /// at 6 to 11, and WorkRobotStopped at 12. UnpoweredWorkRobotFrames copies this array, so this
    /// field must stay above that one.
    /// </summary>
    static readonly EnemyFrameId[] WorkRobotFrames =
    [
        EnemyFrameId.WorkRobotMovingRight1,
        EnemyFrameId.WorkRobotMovingRight2,
        EnemyFrameId.WorkRobotMovingRight3,
        EnemyFrameId.WorkRobotMovingRight4,
        EnemyFrameId.WorkRobotMovingRight3,
        EnemyFrameId.WorkRobotMovingRight2,
        EnemyFrameId.WorkRobotMovingLeft1,
        EnemyFrameId.WorkRobotMovingLeft2,
        EnemyFrameId.WorkRobotMovingLeft3,
        EnemyFrameId.WorkRobotMovingLeft4,
        EnemyFrameId.WorkRobotMovingLeft3,
        EnemyFrameId.WorkRobotMovingLeft2,
        EnemyFrameId.WorkRobotStopped
    ];

    /// <summary>
    /// A separate array holding the same thirteen entries as WorkRobotFrames, copied when this
    /// initializer runs; a later change to an element of one array does not show in the other.
    /// </summary>
    static readonly EnemyFrameId[] UnpoweredWorkRobotFrames = [.. WorkRobotFrames];

    /// <summary>
    /// Six entries: eyelid closed, opening 1 and 2, open, then opening 2 and 1 again, mirroring
    /// around the open id at 3.
    /// </summary>
    static readonly EnemyFrameId[] WreckedShipGhost =
    [
        EnemyFrameId.WreckedShipGhostEyelidClosed,
        EnemyFrameId.WreckedShipGhostEyelidOpening1,
        EnemyFrameId.WreckedShipGhostEyelidOpening2,
        EnemyFrameId.WreckedShipGhostEyelidOpen,
        EnemyFrameId.WreckedShipGhostEyelidOpening2,
        EnemyFrameId.WreckedShipGhostEyelidOpening1
    ];

    /// <summary>
    /// Five distinct entries; YappingMawOpening at 4 follows the unknown id at 3.
    /// </summary>
    static readonly EnemyFrameId[] YappingMaw =
    [
        EnemyFrameId.YappingMawClosed,
        EnemyFrameId.YappingMawOpeningSlightly,
        EnemyFrameId.YappingMawOpeningFully,
        EnemyFrameId.YappingMawUnknown,
        EnemyFrameId.YappingMawOpening
    ];

    /// <summary>
    /// Eight entries, registered in Frames under EnemyDefinitionId.Yard. The four front-facing ids
    /// sit at 0 to 2 and 7, with the four side ids at 3 to 6.
    /// </summary>
    static readonly EnemyFrameId[] YardEnemy =
    [
        EnemyFrameId.YardFrontFacingObliquelyUnknown1,
        EnemyFrameId.YardFrontFacingObliquelyUnknown2,
        EnemyFrameId.YardFrontFacingObliquelyUnknown3,
        EnemyFrameId.YardRightSideFacingRightMostlyUnknown,
        EnemyFrameId.YardRightSideFacingLeftMostlyUnknown,
        EnemyFrameId.YardLeftSideFacingRightMostlyUnknown,
        EnemyFrameId.YardLeftSideFacingLeftMostlyUnknown,
        EnemyFrameId.YardFrontFacingObliquelyUnknown4
    ];

    /// <summary>
    /// Six entries: the rightward ids at 0 to 2 and the leftward ids at 3 to 5, each group ordered
    /// facing right, passing pipe, facing left.
    /// </summary>
    static readonly EnemyFrameId[] Zoa =
    [
        EnemyFrameId.ZoaRightwardFacingRight,
        EnemyFrameId.ZoaRightwardPassingPipe,
        EnemyFrameId.ZoaRightwardFacingLeft,
        EnemyFrameId.ZoaLeftwardFacingRight,
        EnemyFrameId.ZoaLeftwardPassingPipe,
        EnemyFrameId.ZoaLeftwardFacingLeft
    ];

    /// <summary>
    /// Use TryGetValue when a definition may have no frames, because the indexer throws
    /// KeyNotFoundException for an absent key. Each definition takes the list of its own name; the
    /// lists CeresSteam, BlueBrinstarFaceBlock, Flies and WreckedShipGhost name no one definition.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, IReadOnlyList<EnemyFrameId>> Frames { get; } =
        new Dictionary<EnemyDefinitionId, IReadOnlyList<EnemyFrameId>>
        {
            [EnemyDefinitionId.CeresDoor] = CeresDoorFrames,
            [EnemyDefinitionId.CeresRidleyRoomDoor] = CeresRidleyRoomDoorFrames,
            [EnemyDefinitionId.CeresElevatorRoomWall] = CeresElevatorRoomWallFrames,
            [EnemyDefinitionId.CeresGetawayChamberWall] = CeresGetawayChamberWallFrames,
            [EnemyDefinitionId.CeresElevatorDoor] = CeresElevatorDoor,
            [EnemyDefinitionId.TourianEntranceStatue] = TourianEntranceStatue,
            [EnemyDefinitionId.Botwoon] = Botwoon,
            [EnemyDefinitionId.Crocomire] = CrocomireFrames,
            [EnemyDefinitionId.CrocomireTongue] = CrocomireTongueFrames,
            [EnemyDefinitionId.DraygonTail] = DraygonTailFrames,
            [EnemyDefinitionId.DraygonArms] = DraygonArmsFrames,
            [EnemyDefinitionId.FakeKraid] = FakeKraid,
            [EnemyDefinitionId.KraidArm] = KraidArmFrames,
            [EnemyDefinitionId.KraidFoot] = KraidFootFrames,
            [EnemyDefinitionId.KraidLintBottom] = KraidLintBottomFrames,
            [EnemyDefinitionId.KraidFirstNail] = KraidFirstNailFrames,
            [EnemyDefinitionId.BabyMetroid] = BabyMetroid,
            [EnemyDefinitionId.BabyMetroidCutscene] = BabyMetroidCutscene,
            [EnemyDefinitionId.MotherBrainBody] = MotherBrainBodyFrames,
            [EnemyDefinitionId.MotherBrainHead] = MotherBrainHeadFrames,
            [EnemyDefinitionId.MotherBrainTubes] = MotherBrainTubesFrames,
            [EnemyDefinitionId.Rinka] = Rinka,
            [EnemyDefinitionId.Zebetite] = Zebetite,
            [EnemyDefinitionId.Phantoon] = Phantoon,
            [EnemyDefinitionId.CeresRidleyEntity] = CeresRidleyEntity,
            [EnemyDefinitionId.Ridley] = RidleyFrames,
            [EnemyDefinitionId.RidleyBreakupPiece] = RidleyBreakupPieceFrames,
            [EnemyDefinitionId.SporeSpawn] = SporeSpawn,
            [EnemyDefinitionId.BombTorizo] = BombTorizoFrames,
            [EnemyDefinitionId.GoldenTorizo] = GoldenTorizoFrames,
            [EnemyDefinitionId.Alcoon] = Alcoon,
            [EnemyDefinitionId.Dachora] = Dachora,
            [EnemyDefinitionId.EtecoonEscape] = EtecoonEscapeFrames,
            [EnemyDefinitionId.DachoraEscape] = DachoraEscapeFrames,
            [EnemyDefinitionId.Etecoon] = Etecoon,
            [EnemyDefinitionId.Atomic] = Atomic,
            [EnemyDefinitionId.Beetom] = Beetom,
            [EnemyDefinitionId.Boulder] = Boulder,
            [EnemyDefinitionId.Boyon] = Boyon,
            [EnemyDefinitionId.Bull] = Bull,
            [EnemyDefinitionId.Cacatac] = Cacatac,
            [EnemyDefinitionId.Choot] = Choot,
            [EnemyDefinitionId.CorpseRipper] = CorpseRipperFrames,
            [EnemyDefinitionId.CorpseSkree] = CorpseSkreeFrames,
            [EnemyDefinitionId.CorpseZoomer] = CorpseZoomerFrames,
            [EnemyDefinitionId.Sciser] = SciserFrames,
            [EnemyDefinitionId.Zero] = ZeroFrames,
            [EnemyDefinitionId.Viola] = ViolaFrames,
            [EnemyDefinitionId.Zeela] = ZeelaFrames,
            [EnemyDefinitionId.Multiviola] = Multiviola,
            [EnemyDefinitionId.Dragon] = Dragon,
            [EnemyDefinitionId.Elevator] = Elevator,
            [EnemyDefinitionId.Evir] = EvirFrames,
            [EnemyDefinitionId.EvirProjectile] = EvirProjectileFrames,
            [EnemyDefinitionId.Fireflea] = Fireflea,
            [EnemyDefinitionId.Namihe] = NamiheFrames,
            [EnemyDefinitionId.Fune] = FuneFrames,
            [EnemyDefinitionId.ShipTop] = ShipTopFrames,
            [EnemyDefinitionId.ShipBottomEntrance] = ShipBottomEntranceFrames,
            [EnemyDefinitionId.Hibashi] = Hibashi,
            [EnemyDefinitionId.Sidehopper] = SidehopperFrames,
            [EnemyDefinitionId.SidehopperLarge] = SidehopperLargeFrames,
            [EnemyDefinitionId.DessgeegaLarge] = DessgeegaLargeFrames,
            [EnemyDefinitionId.Dessgeega] = DessgeegaFrames,
            [EnemyDefinitionId.Kago] = Kago,
            [EnemyDefinitionId.KihunterGreen] = KihunterGreenFrames,
            [EnemyDefinitionId.KihunterGreenWings] = KihunterGreenWingsFrames,
            [EnemyDefinitionId.KzanTop] = KzanTopFrames,
            [EnemyDefinitionId.KzanBottom] = KzanBottomFrames,
            [EnemyDefinitionId.Squeept] = Squeept,
            [EnemyDefinitionId.Magdollite] = Magdollite,
            [EnemyDefinitionId.MamaTurtle] = MamaTurtleFrames,
            [EnemyDefinitionId.BabyTurtle] = BabyTurtleFrames,
            [EnemyDefinitionId.Oum] = Oum,
            [EnemyDefinitionId.Metaree] = Metaree,
            [EnemyDefinitionId.Metroid] = Metroid,
            [EnemyDefinitionId.Mochtroid] = Mochtroid,
            [EnemyDefinitionId.MorphBallEye] = MorphBallEye,
            [EnemyDefinitionId.NoobTube] = NoobTube,
            [EnemyDefinitionId.NuclearWaffle] = NuclearWaffle,
            [EnemyDefinitionId.Owtch] = Owtch,
            [EnemyDefinitionId.Zeb] = ZebFrames,
            [EnemyDefinitionId.Zebbo] = ZebboFrames,
            [EnemyDefinitionId.Gamet] = GametFrames,
            [EnemyDefinitionId.Geega] = GeegaFrames,
            [EnemyDefinitionId.SuspensorPlatform] = SuspensorPlatformFrames,
            [EnemyDefinitionId.Tripper] = TripperFrames,
            [EnemyDefinitionId.Polyp] = Polyp,
            [EnemyDefinitionId.Powamp] = Powamp,
            [EnemyDefinitionId.Puyo] = Puyo,
            [EnemyDefinitionId.Geruta] = Geruta,
            [EnemyDefinitionId.Holtz] = Holtz,
            [EnemyDefinitionId.Rio] = Rio,
            [EnemyDefinitionId.GrappleRipper] = GrappleRipperFrames,
            [EnemyDefinitionId.Ripper] = RipperFrames,
            [EnemyDefinitionId.Sbug] = Sbug,
            [EnemyDefinitionId.Shaktool] = Shaktool,
            [EnemyDefinitionId.ShutterGrowing] = ShutterGrowingFrames,
            [EnemyDefinitionId.ShutterShootable] = ShutterShootableFrames,
            [EnemyDefinitionId.Kamer] = KamerFrames,
            [EnemyDefinitionId.Skree] = Skree,
            [EnemyDefinitionId.Skultera] = Skultera,
            [EnemyDefinitionId.NinjaSpacePirate] = NinjaSpacePirate,
            [EnemyDefinitionId.WalkingSpacePirate] = WalkingSpacePirate,
            [EnemyDefinitionId.WallSpacePirate] = WallSpacePirate,
            [EnemyDefinitionId.Spark] = Spark,
            [EnemyDefinitionId.Waver] = Waver,
            [EnemyDefinitionId.WorkRobot] = WorkRobotFrames,
            [EnemyDefinitionId.UnpoweredWorkRobot] = UnpoweredWorkRobotFrames,
            [EnemyDefinitionId.YappingMaw] = YappingMaw,
            [EnemyDefinitionId.Zoa] = Zoa,
            [EnemyDefinitionId.Yard] = YardEnemy,
            [EnemyDefinitionId.CorpseSidehopper] = DeadSidehopper,
            [EnemyDefinitionId.CorpseTorizo] = DeadTorizo,
            [EnemyDefinitionId.Chozo] = ChozoStatue,
        }.ToFrozenDictionary();
}
