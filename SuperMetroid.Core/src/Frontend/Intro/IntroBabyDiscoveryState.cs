using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The intro's discovery of the baby Metroid. Samus, carried over from the flashback, runs left
/// into the room and stops; the egg rocks and hatches, its shell flies apart, and the baby rises
/// out of it shedding slime, hangs at the top of its rise, then dances, crying, above Samus. The
/// egg's settled remnant asks for the next page, and is deleted once the crossfade away finishes.
/// </summary>
internal sealed partial class IntroBabyDiscoveryState : IStateGraphNode
{
    private readonly SharedRandom random;
    private readonly ShellFragmentFallPastCurve shellFallPastCurve;
    private readonly AudioQueues audio;
    private readonly PlainTerrain terrain;
    private readonly CinematicActor<IntroBabyAnimation, CinematicSpritePose, IntroDiscoveryCue> egg;
    private readonly CinematicActor<IntroBabyAnimation, CinematicSpritePose, IntroDiscoveryCue> baby;
    private readonly List<IntroEggParticle> shellPieces = [];
    private readonly List<IntroEggSlimeDrop> slimeDrops = [];
    private IntroBabyDiscoveryDemoPhase demoPhase = IntroBabyDiscoveryDemoPhase.RunningLeft;
    private MetroidEggBehavior eggBehavior = MetroidEggBehavior.WaitsForSamus;
    private ConfusedBabyMotion babyMotion = ConfusedBabyMotion.WaitingForHatch;
    private SignedEightEight babyVerticalSpeed;
    private SignedEightEight babyHorizontalSpeed;
    private UpdateCountdown babyHold = UpdateCountdown.Ended();
    private GameplayAction heldInput;
    private bool slimeShed;

    public IntroBabyDiscoveryState(
        SharedRandom random,
        SamusState samus,
        ShellFragmentFallPastCurve shellFallPastCurve,
        AudioQueues audio)
    {
        this.random = Ensure.NotNull(random);
        Samus = Ensure.NotNull(samus);
        this.shellFallPastCurve = Ensure.NotNull(shellFallPastCurve);
        this.audio = Ensure.NotNull(audio);
        terrain = new PlainTerrain(new Extent16<RoomBlocks>(32, 16), IntroBabyDiscoveryCollision.CreateCollision());
        Samus.Position = FixedPosition<RoomPixels>.FromWhole(IntroBabyDiscoveryDefinitions.SamusStart);
        SamusPoseMetadata.RefreshCollisionRadii(Samus);
        Samus.CommitPoseHistory();
        IntroBabyActorDefinition eggDefinition = IntroBabyActorDefinitions.Egg;
        egg = new(eggDefinition.Position, IntroShades.Drawn(eggDefinition.Colouring),
            IntroBabyAnimations.Discovery, eggDefinition.Animation);
        IntroBabyActorDefinition babyDefinition = IntroBabyActorDefinitions.ConfusedBaby;
        baby = new(babyDefinition.Position, IntroShades.Drawn(babyDefinition.Colouring),
            IntroBabyAnimations.Discovery, babyDefinition.Animation);
    }

    /// <summary>The flashback's Samus, running into the discovery room.</summary>
    internal SamusState Samus { get; }

    /// <summary>Samus is drawn behind the egg, the baby and the shell.</summary>
    internal IntroSamusDisplay SamusDisplay => IntroSamusDisplay.BehindActors;

    /// <summary>Set once the egg's remnant has settled and asks for the next page.</summary>
    internal bool NextPageRequested { get; private set; }

    internal void Step(int frameCounter, bool crossfadeFinishing)
    {
        StepSamus(frameCounter);
        StepEgg(crossfadeFinishing);
        StepBaby();
        foreach (IntroEggParticle piece in shellPieces)
            piece.Step();
        foreach (IntroEggSlimeDrop drop in slimeDrops)
            drop.Step();
    }

    /// <summary>
    /// Samus runs left until she reaches the stopping column, then stands looking at the egg.
    /// </summary>
    private void StepSamus(int frameCounter)
    {
        GameplayAction held = demoPhase == IntroBabyDiscoveryDemoPhase.RunningLeft ? GameplayAction.Left : GameplayAction.None;
        GameplayAction newlyPressed = held & ~heldInput;
        heldInput = held;
        SamusPoseMetadata.RefreshCollisionRadii(Samus);
        IntroSamusDemoMovement.StepGroundedLeft(terrain, Samus, held, newlyPressed, frameCounter, random);
        if (demoPhase == IntroBabyDiscoveryDemoPhase.RunningLeft &&
            Samus.Position.Whole.X <= IntroBabyDiscoveryDefinitions.DemoRunStopX)
            demoPhase = IntroBabyDiscoveryDemoPhase.StoppedAndLooking;
        else if (demoPhase == IntroBabyDiscoveryDemoPhase.StoppedAndLooking && NextPageRequested)
            demoPhase = IntroBabyDiscoveryDemoPhase.Ending;
    }

    private void StepEgg(bool crossfadeFinishing)
    {
        if (!egg.IsActive)
            return;
        switch (eggBehavior)
        {
            case MetroidEggBehavior.WaitsForSamus:
                if (demoPhase != IntroBabyDiscoveryDemoPhase.RunningLeft ||
                    Samus.Position.Whole.X <= IntroBabyDiscoveryDefinitions.EggHatchX)
                {
                    egg.Start(IntroBabyAnimation.EggHatching);
                    eggBehavior = MetroidEggBehavior.Hatches;
                }
                break;
            case MetroidEggBehavior.WaitsForCrossFadeEnd:
                if (crossfadeFinishing)
                {
                    egg.Delete();
                    return;
                }
                break;
        }
        egg.Step(HandleCue);
    }

    private void HandleCue(IntroDiscoveryCue cue)
    {
        switch (cue)
        {
            case IntroDiscoveryCue.SpawnShellPieces:
                foreach (IntroEggShellFragment fragment in IntroEggEffectDefinitions.ShellFragments)
                    shellPieces.Add(new IntroEggParticle(fragment, shellFallPastCurve));
                babyMotion = ConfusedBabyMotion.Rising;
                audio.QueueSound((SoundEffectId)EnemySound.BabyMetroidCry, SoundRequestPriority.Normal);
                break;
            case IntroDiscoveryCue.StartNextPage:
                NextPageRequested = true;
                break;
            case IntroDiscoveryCue.DeleteEggAfterCrossFade:
                eggBehavior = MetroidEggBehavior.WaitsForCrossFadeEnd;
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(cue), cue, "Undefined discovery cue.");
        }
    }

    /// <summary>
    /// The baby rises out of the egg, speeding up to its limit, until it is the hatched height
    /// above Samus; it holds at the top of that arc, then dances, crying, a little above her,
    /// swaying toward her on either side.
    /// </summary>
    private void StepBaby()
    {
        int samusY = Samus.Position.Whole.Y;
        switch (babyMotion)
        {
            case ConfusedBabyMotion.WaitingForHatch:
                return;
            case ConfusedBabyMotion.Rising:
                babyVerticalSpeed = Limited(babyVerticalSpeed - IntroBabyDiscoveryDefinitions.BabyAcceleration,
                    IntroBabyDiscoveryDefinitions.VerticalSpeedLimit);
                MoveBaby(SignedEightEight.Zero, babyVerticalSpeed);
                ShedSlime();
                if (baby.ScreenPlace.Y <= samusY - IntroBabyDiscoveryDefinitions.HatchedBabyHeightAboveSamus)
                {
                    babyVerticalSpeed = SignedEightEight.Zero;
                    babyHold = UpdateCountdown.Lasting(IntroBabyDiscoveryDefinitions.ArcTopHold);
                    babyMotion = ConfusedBabyMotion.Idling;
                }
                break;
            case ConfusedBabyMotion.Idling:
                if (babyHold.StepEnds())
                {
                    babyHold = UpdateCountdown.Lasting(IntroBabyDiscoveryDefinitions.CryingDanceUpdates);
                    babyMotion = ConfusedBabyMotion.Dancing;
                }
                break;
            case ConfusedBabyMotion.Dancing:
                int towardSamus = Math.Sign(Samus.Position.Whole.X - baby.ScreenPlace.X);
                int towardDanceRow = Math.Sign(samusY - IntroBabyDiscoveryDefinitions.DanceHeightAboveSamus - baby.ScreenPlace.Y);
                babyHorizontalSpeed = Limited(babyHorizontalSpeed + IntroBabyDiscoveryDefinitions.BabyAcceleration * towardSamus,
                    IntroBabyDiscoveryDefinitions.HorizontalSpeedLimit);
                babyVerticalSpeed = Limited(babyVerticalSpeed + IntroBabyDiscoveryDefinitions.BabyAcceleration * towardDanceRow,
                    IntroBabyDiscoveryDefinitions.VerticalSpeedLimit);
                MoveBaby(babyHorizontalSpeed, babyVerticalSpeed);
                if (babyHold.StepEnds())
                {
                    audio.QueueSound((SoundEffectId)EnemySound.BabyMetroidCry, SoundRequestPriority.Normal);
                    babyHold = UpdateCountdown.Lasting(IntroBabyDiscoveryDefinitions.CryingDanceUpdates);
                }
                break;
        }
        baby.Step(HandleCue);
    }

    /// <summary>The first time the rising baby passes the shedding row, its slime drops fall away.</summary>
    private void ShedSlime()
    {
        if (slimeShed || baby.ScreenPlace.Y > IntroEggMotionDefinitions.SlimeShedRow)
            return;
        slimeShed = true;
        foreach (IntroEggSlimeLaunch launch in IntroEggMotionDefinitions.SlimeLaunches)
            slimeDrops.Add(new IntroEggSlimeDrop(baby.ScreenPlace, launch));
    }

    private void MoveBaby(SignedEightEight horizontal, SignedEightEight vertical) =>
        baby.Position = new FixedVector<ScreenPixels>(
            baby.Position.X + horizontal.ToSixteenSixteenDelta(),
            baby.Position.Y + vertical.ToSixteenSixteenDelta());

    private static SignedEightEight Limited(SignedEightEight speed, SignedEightEight limit) =>
        speed.InTwoHundredFiftySixthsOfPixel > limit.InTwoHundredFiftySixthsOfPixel ? limit
        : speed.InTwoHundredFiftySixthsOfPixel < -limit.InTwoHundredFiftySixthsOfPixel ? -limit
        : speed;

    /// <summary>
    /// Draws the slime and the shell from the egg effects' sheet, then the egg and the baby from
    /// the discovery actors' sheet.
    /// </summary>
    internal void DrawActors(
        ScreenSprites screenSprites,
        IIntroCinematicSpritePresentation eggEffects,
        IIntroCinematicSpritePresentation discoveryActors)
    {
        foreach (IntroEggSlimeDrop drop in slimeDrops)
            drop.Draw(screenSprites, eggEffects);
        foreach (IntroEggParticle piece in shellPieces)
            piece.Draw(screenSprites, eggEffects);
        CinematicPoseActors.Draw(egg, screenSprites, discoveryActors);
        if (babyMotion != ConfusedBabyMotion.WaitingForHatch)
            CinematicPoseActors.Draw(baby, screenSprites, discoveryActors);
    }
}
