namespace SuperMetroid.Core.Bosses.MotherBrain;

using System.Collections.Generic;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Every number that defines the Mother Brain's fight, the room's behaviour while it
/// stands, its rise, its recovery and its finishing off. Nothing here moves anything; it
/// names the values so the behaviours read as the game's own description of itself.
/// </summary>
internal static partial class MotherBrainFightDefinitions
{
    /// <summary>
    /// The Mother Brain's hit points in her first phase.
    /// </summary>
    internal const int FirstPhaseHealth = 3000;

    /// <summary>
    /// The Mother Brain's hit points when the rise and her second phase begin.
    /// </summary>
    internal const int SecondPhaseHealth = 18000;

    /// <summary>
    /// The Mother Brain's hit points when her third phase begins; reaching it starts its recovery.
    /// </summary>
    internal const int ThirdPhaseHealth = 36000;

    /// <summary>
    /// The Mother Brain's hit points at full strength.
    /// </summary>
    internal const int FullStrengthHealth = 4500;

    /// <summary>
    /// Pixels the head rises per update until it reaches <see cref="RisenY"/>.
    /// </summary>
    internal const int RiseStepPixels = 2;

    /// <summary>
    /// The head's height when it has risen: the hit row, and the height beams pass under.
    /// </summary>
    internal const int RisenY = 188;

    /// <summary>
    /// How close the body may come to the back of the arena, in pixels right of its own left edge.
    /// </summary>
    internal const int BackLimitX = 48;

    /// <summary>
    /// How close the body may come to the front of the arena, kept clear of the closed bombing arena.
    /// </summary>
    internal const int FrontLimitX = 128;

    /// <summary>
    /// Its place while it throws bombs: near the back of the arena, where Samus can shoot it but not reach it.
    /// </summary>
    internal const int BackOfRoomX = 40;

    /// <summary>
    /// Its place while recovering from a flinch, caught in the vertical elevator of the middle doorway.
    /// </summary>
    internal const int StaggerFrontX = 72;

    /// <summary>
    /// How close Samus may stand to the Mother Brain's front before it walks back by a single step.
    /// </summary>
    internal const int BombWalkShortRetreatX = 96;

    /// <summary>
    /// How close Samus may stand to the Mother Brain's front before it walks back by walking far.
    /// </summary>
    internal const int BombWalkLongRetreatX = 64;

    /// <summary>
    /// Updates of waiting out a bomb attack before she attacks again.
    /// </summary>
    internal const int AfterBombUpdates = 45;

    /// <summary>
    /// Pixels below the top of Samus's head at which she measures whether Samus is near her.
    /// </summary>
    internal const int AttackMeasureBelowHead = 4;

    /// <summary>
    /// How far apart the two souls are measured to be when the body stands up.
    /// </summary>
    internal const int NearAttackHeight = 32;

    /// <summary>
    /// How close Samus must come for the rise to begin.
    /// </summary>
    internal const int FirstPhaseExitSamusX = 236;

    /// <summary>
    /// The height above which the body gives the head the space it slides up into.
    /// </summary>
    internal const int BodyPushDownAboveY = 192;

    /// <summary>
    /// Pixels a body's right side sits to the right of its own left edge, which is where Samus
    /// is touched while it stands up.
    /// </summary>
    internal const int HurtingTouchRightOfBody = 24;

    /// <summary>
    /// The floor beside the ledge and below her, and the mouth above it.
    /// </summary>
    internal const int BrainFloorY = 196;

    /// <summary>
    /// Ticks in which Samus must stand on the ledge after the recovery steps.
    /// </summary>
    internal const int AfterStepCredit = 128;

    /// <summary>
    /// Updates the room shakes when the Mother Brain lets go of the ground.
    /// </summary>
    internal const int BrainShakeUpdates = 50;

    /// <summary>
    /// Attacks the silent Metroid babies dodge before the beam.
    /// </summary>
    internal const int SilentBabyAttackCount = 11;

    /// <summary>
    /// The floor Mother Brain stands on as she vomits, and stands on again.
    /// </summary>
    internal const int DroolFloorY = 215;

    /// <summary>
    /// How high the first gobs fly before they fall.
    /// </summary>
    internal const int DroolSplashRise = 4;

    /// <summary>
    /// How far below her mouth the gobs are released, and how fast one grows between the two.
    /// </summary>
    internal const int DroolReleaseDrop = 12;

    /// <summary>
    /// Updates her shine lasts when a beam gets her, and the charge is not undone.
    /// </summary>
    internal const int HurtFlash = 13;

    /// <summary>
    /// As <see cref="HurtFlash"/>, for the beam that outlasts a charge.
    /// </summary>
    internal const int HurtFlashKeepingPhase = 14;

    /// <summary>
    /// Updates a footstep shakes the screen.
    /// </summary>
    internal const int FootstepShakeUpdates = 4;

    /// <summary>
    /// Updates the rise shakes the whole run of it.
    /// </summary>
    internal const int RiseShakeUpdates = 256;

    /// <summary>
    /// Updates a bomb's detonation shakes the screen.
    /// </summary>
    internal const int ProjectileExplosionShakeUpdates = 10;

    /// <summary>
    /// Ticks Samus is credited when the second phase begins, to spare her weapons the flash.
    /// </summary>
    internal const int SecondPhaseStartingCredit = 1;

    /// <summary>
    /// Ticks of the beam each turn earns toward her phase change. The turn pays two
    /// updates later, once the head has risen and the beam is no longer wasted on it.
    /// </summary>
    internal const int SecondPhaseCreditPerTurn = 6;

    /// <summary>
    /// Updates of rocking on the spot, giving the drool left-over time to clear the floor.
    /// </summary>
    internal const int RegainBalanceUpdates = 49;

    /// <summary>
    /// Updates waited before the recovery steps.
    /// </summary>
    internal const int BeforeGreyUpdates = 65;

    /// <summary>
    /// Updates one recovery step lasts.
    /// </summary>
    internal const int GreyStepUpdates = 17;

    /// <summary>
    /// The body and the head, bottom first, as
    /// <c>Rom_MotherBrainBody</c> and <c>Rom_MotherBrainHead</c> create them.
    /// </summary>
    internal static EnemyComposite<EnemyDefinitionId> Listing { get; } =
        new([EnemyDefinitionId.MotherBrainBody, EnemyDefinitionId.MotherBrainHead]);

    /// <summary>
    /// Where the body stands to begin the fight. Its frame depends on the animation cell
    /// it is created with, not on this position.
    /// </summary>
    internal static readonly Position16<RoomPixels> StandingBodyPosition = new(59, 279);

    /// <summary>
    /// Where the wall and its pieces of Mother Brain dust are, two at a time.
    /// </summary>
    internal static IReadOnlyList<Position16<RoomPixels>> SealedWallDust { get; } =
        [new(248, 72), new(248, 152)];

    /// <summary>
    /// The blocks the closed arena wall covers, written the way the state itself writes them
    /// with <c>StateAffecting_SetBg1Trigger_Immediate</c>.
    /// </summary>
    internal static IReadOnlyList<RoomObjectSpawnRequest<MotherBrainRoomMutation>> SealedWall { get; } =
    [
        new(new Position16<RoomBlocks>(15, 4), MotherBrainRoomMutation.FillWall),
        new(new Position16<RoomBlocks>(15, 9), MotherBrainRoomMutation.FillWall),
    ];

    /// <summary>
    /// How far the body is thrown up and back when the head hits it in its fifth phase.
    /// </summary>
    internal static readonly Offset16<RoomPixels> BodyPush = new(4, 4);

    /// <summary>
    /// How far the hand comes to rest after the five steps: sixty-four pixels to the right
    /// and forty-eight up.
    /// </summary>
    internal static readonly Offset16<RoomPixels> HandOffset = new(64, -48);

    /// <summary>
    /// Where the beam comes out, beneath the hand.
    /// </summary>
    internal static readonly Offset16<RoomPixels> MouthOffset = new(10, 16);

    /// <summary>
    /// Where a beam ends: behind the head, above the hand, and level with the top of Samus's head.
    /// </summary>
    internal static readonly Offset16<RoomPixels> BeamOffset = new(16, 4);

    /// <summary>
    /// Where a bomb comes out: below her mouth, on the side the middle doorway is.
    /// </summary>
    internal static readonly Offset16<RoomPixels> BombOffset = new(12, 16);

    /// <summary>
    /// Where her breath comes out, as it does while she retracts into herself.
    /// </summary>
    internal static readonly Offset16<RoomPixels> BreathOffset = new(6, 16);

    /// <summary>
    /// How fast a drool gob falls: three sixty-fourths of a pixel per update.
    /// </summary>
    internal static readonly SignedEightEight DroolGravity = SignedEightEight.FromPixelFraction(3, 64);

    /// <summary>
    /// Where her mouth is within her frame the moment a gob is released, once per wave:
    /// <c>Mother_Brain_Glass_MouthOffsetTable</c>.
    /// </summary>
    internal static IReadOnlyList<Offset16<RoomPixels>> DroolMouthOffsets { get; } =
    [
        new(14, 18), new(8, 23), new(10, 19), new(11, 25), new(12, 18), new(6, 20),
    ];

    /// <summary>
    /// A step on her ledge, and the update she has taken another.
    /// </summary>
    internal static readonly EarthquakeShake FootstepShake =
        new(EarthquakeStrength.Light, EarthquakeDirection.Vertical, EarthquakeReach.RoomBlocks);

    /// <summary>
    /// Her going up, and the ground beneath her going with her.
    /// </summary>
    internal static readonly EarthquakeShake RiseShake =
        new(EarthquakeStrength.Light, EarthquakeDirection.Diagonal, EarthquakeReach.RoomBlocks);

    /// <summary>
    /// A bomb going off between Samus and a seam in the roof.
    /// </summary>
    internal static readonly EarthquakeShake ProjectileExplosionShake =
        new(EarthquakeStrength.Medium, EarthquakeDirection.Diagonal, EarthquakeReach.RoomBlocks);

    /// <summary>
    /// The arena's lock, mirroring the westward part of the room the way the boss arenas do,
    /// so the same ledge the missile door ops through is kept shut.
    /// </summary>
    internal static readonly Position16<RoomScreens> ArenaClosedScreen = new(1, 0);
}
