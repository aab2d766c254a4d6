using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Tests.StateGraph;
using static SuperMetroid.Tests.TestObjects;

namespace SuperMetroid.Tests.Bosses;

public class BossRulesTests
{
    [Fact]
    public void KraidsBandsAreWholeEighthsOfHisStartingHealth()
    {
        Assert.Equal(915, KraidHealthThresholds.Eighths(7322, 1));
        Assert.Equal(7320, KraidHealthThresholds.Eighths(7322, 8));
        Assert.Throws<ArgumentOutOfRangeException>(() => KraidHealthThresholds.Eighths(7322, 0));
        Assert.Throws<ArgumentOutOfRangeException>(() => KraidHealthThresholds.Eighths(7322, 9));
        Assert.Throws<ArgumentOutOfRangeException>(() => KraidHealthThresholds.Eighths(-1, 1));
    }

    [Fact]
    public void KraidsFootReachesForwardThroughThePlacesItWalksBackFrom()
    {
        // The forward walk and the lunge retrace the backward walk's reaching frames in reverse.
        Offset16<RoomPixels>[] Reaching(KraidPartSegment segment) => [.. KraidAnimations.Segments.Beats(segment)
            .Select(beat => beat.ShownFrame).OfType<KraidPartPose>()
            .Where(pose => pose.Picture == EnemyFrameId.KraidFootReaching).Select(pose => pose.Placement)];

        Offset16<RoomPixels>[] backward = Reaching(KraidPartSegment.FootWalkingBackward);
        Assert.Equal(backward.Reverse(), Reaching(KraidPartSegment.FootWalkingForward));
        Assert.Equal(backward.Reverse(), Reaching(KraidPartSegment.FootLungeForward));
    }

    [Fact]
    public void KraidsLungeStepsTheBodyWithTheFramesTheWalkDoes()
    {
        // Each StepLeft moves the body as the frame after it is shown.
        KraidPartPose?[] Stepped(KraidPartSegment segment)
        {
            IReadOnlyList<AnimationBeat<KraidPartPose, KraidPartCue>> beats = KraidAnimations.Segments.Beats(segment);
            return [.. beats.Select((beat, at) => (beat, at))
                .Where(pair => pair.beat is AnimationBeat<KraidPartPose, KraidPartCue>.Event { Raised: KraidPartCue.StepLeft })
                .Select(pair => beats.Skip(pair.at).Select(beat => beat.ShownFrame).First(frame => frame != null))];
        }

        Assert.Equal(Stepped(KraidPartSegment.FootWalkingForward), Stepped(KraidPartSegment.FootLungeForward));
    }

    [Fact]
    public void SporeSpawnCollidesOnlyThroughItsOwnFrames()
    {
        Assert.True(SporeSpawnCollision.IsFrame(EnemyFrameId.SporeSpawnOpen));
        Assert.False(SporeSpawnCollision.IsFrame(null));
        Assert.False(SporeSpawnCollision.ComponentsAt(EnemyFrameId.SporeSpawnShut).IsEmpty);
        Assert.True(SporeSpawnCollision.ComponentsAt(null).IsEmpty);
        // A frame of another enemy is bad data, not a miss.
        Assert.False(SporeSpawnCollision.IsFrame(EnemyFrameId.CrocomireTongueFlat));
        Assert.Throws<InvalidDataException>(() => { SporeSpawnCollision.ComponentsAt(EnemyFrameId.CrocomireTongueFlat); });
    }

    [Fact]
    public void EveryFramePhantoonsPartsShowHasAHitboxIdentityAndASheetKey()
    {
        // The fight asks the collision of each part's frame, and the draw list its sheet key.
        EnemyFrameId[] shown = [.. Enum.GetValues<PhantoonPartSegment>()
            .SelectMany(segment => PhantoonAnimations.Segments.Beats(segment))
            .Select(beat => beat.ShownFrame).OfType<EnemyFrameId>().Distinct()];

        Assert.Contains(EnemyFrameId.PhantoonTentaclesSpreading, shown);
        Assert.All(shown, frame =>
        {
            PhantoonCollision.ComponentsAt(frame, PhantoonBodyHitArea.WholeBody);
            Assert.NotEmpty(EnemySheetDefinitions.FrameName(frame));
        });
    }

    [Fact]
    public void PhantoonsEyeClosesToPickHisNextPatternWhenHisWindowEnds()
    {
        static RoomEnemyPlace Place(int ordinal) => new(ordinal, new RemovedEnemyLeftovers<IEnemyEntity>());
        PhantoonEnemyState phantoon = new(Uninitialised<RoomEnemyOccupant>(), Place(0), Place(1), Place(2), Place(3));
        SamusState samus = new(Uninitialised<GameplaySoundRequests>(),
            Uninitialised<FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>>(),
            Uninitialised<UnauthoredBoostCadence>(), SamusCompatibility.ForNewSamus(), Uninitialised<BeamChargeState>(), Uninitialised<SamusArtworkBinding>());

        // The window's one-update wait runs out with no swoop set.
        PhantoonPatterns.RunPhantoonEyeTracking(phantoon.Body, phantoon, samus);

        // WaitingOnEye moves on only at the cue of the eye's closing animation.
        Assert.Equal(PhantoonPhase.WaitingOnEye, phantoon.Phase);
        Assert.Equal(PhantoonPartSegment.EyeCloseAndPickNewPattern, phantoon.EyePart.Playback.PlayingSegment);
    }

    [Fact]
    public void PhantoonsBodyStaysHiddenOnceHisDeathHidesItForGood()
    {
        static RoomEnemyPlace Place(int ordinal) => new(ordinal, new RemovedEnemyLeftovers<IEnemyEntity>());
        PhantoonEnemyState phantoon = new(Uninitialised<RoomEnemyOccupant>(), Place(0), Place(1), Place(2), Place(3));
        PhantoonDeath.ClearPhantoonDeathGraphics(phantoon);

        phantoon.BodyVisibility.Step(phantoon);
        phantoon.BodyVisibility.Step(phantoon);

        Assert.Equal(PhantoonBodyVisibility.Hidden, phantoon.BodyVisibility.Visibility);
    }

    [Fact]
    public void MotherBrainsNeckBobsBetweenItsLimitsAndRisesWhenSamusComesLevel()
    {
        var lower = RotationAngle.FromSteps(44);
        var upper = RotationAngle.FromSteps(40);
        var lowerMovement = MotherBrainNeckMovement.BobDown;
        var upperMovement = MotherBrainNeckMovement.BobDown;
        var turn = RotationAngle.FromSteps(8);

        // Samus well below: the lower segment stops at its floor and turns back up; the upper one
        // lands exactly on its floor and keeps bobbing down.
        MotherBrainNeckKinematics.StepAngles(ref lower, ref upper, ref lowerMovement, ref upperMovement, turn, brainY: 100, samusY: 200);
        Assert.Equal(RotationAngle.FromSteps(40), lower);
        Assert.Equal(MotherBrainNeckMovement.BobUp, lowerMovement);
        Assert.Equal(RotationAngle.FromSteps(32), upper);
        Assert.Equal(MotherBrainNeckMovement.BobDown, upperMovement);

        // Samus level with the brain sends both segments up and leaves the upper angle as it is.
        MotherBrainNeckKinematics.StepAngles(ref lower, ref upper, ref lowerMovement, ref upperMovement, turn, brainY: 100, samusY: 104);
        Assert.Equal(RotationAngle.FromSteps(48), lower);
        Assert.Equal(RotationAngle.FromSteps(32), upper);
        Assert.Equal(MotherBrainNeckMovement.BobUp, lowerMovement);
        Assert.Equal(MotherBrainNeckMovement.BobUp, upperMovement);

        // Bobbing up, the upper segment is capped 8 steps past the lower one and turns back down.
        upper = RotationAngle.FromSteps(60);
        MotherBrainNeckKinematics.StepAngles(ref lower, ref upper, ref lowerMovement, ref upperMovement, turn, brainY: 100, samusY: 200);
        Assert.Equal(RotationAngle.FromSteps(56), lower);
        Assert.Equal(RotationAngle.FromSteps(64), upper);
        Assert.Equal(MotherBrainNeckMovement.BobDown, upperMovement);
    }

    [Fact]
    public void MotherBrainWithNoBabyToAttackAimsNoOnionRingsAtIt()
    {
        // The late fight throws on AimOnionRingsAtBabyMetroid when no baby is there.
        var beats = MotherBrainAnimations.HeadSegments.Beats(MotherBrainHeadSegment.AttackingBabyMetroidNotThere);
        Assert.DoesNotContain(beats, beat => beat is AnimationBeat<EnemyFrameId, MotherBrainHeadCue>.Event
            { Raised: MotherBrainHeadCue.Signal { Kind: MotherBrainHeadCueKind.AimOnionRingsAtBabyMetroid } });
    }

    [Fact]
    public void MotherBrainsLateFightIsSavedAndRestoredInItsStage()
    {
        RecordingRegistry registry = new();
        MotherBrainLateFightState.__StateRegister(registry);
        MotherBrainLateFightState fight = new(Uninitialised<MotherBrainEnemyState>())
        {
            RainbowPhase = MotherBrainRainbowPhase.RetractNeck,
            RevivalPhase = MotherBrainRevivalPhase.ShowSignsOfLife,
        };

        MotherBrainLateFightState restored = registry.RoundTrip(fight).Restored;

        Assert.Equal(MotherBrainLateFightStage.Reviving, fight.Stage);
        Assert.Equal(MotherBrainLateFightStage.Reviving, restored.Stage);
        Assert.Equal(MotherBrainRevivalPhase.ShowSignsOfLife, restored.RevivalPhase);
    }
}
