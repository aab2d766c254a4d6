/*
 * Runs the intro Mother Brain body through its phases: live, exploding, starting the next page,
 * crossfading and deleted. A confirmed missile impact goes from TakeMissileHit into
 * RecordMissileHit, which restarts an eight-update hurt flash and, on the fourth hit, starts a
 * 128-update explosion countdown. Each RunBehavior call runs the flash until the crossfade, shakes
 * the background during the explosion and crossfade, and starts the next-page animation once the
 * countdown reports done. Step forwards that animation's cues, which set NextPageRequested and
 * switch to crossfading, and a finishing crossfade then deletes the sprite.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The Mother Brain body in the intro. The cinematic actor owns the
/// animation; this type owns whether the body was hit four times, exploded,
/// requested the next page, or crossfaded away.
/// </summary>
internal sealed partial class IntroMotherBrainSpriteState
{
    private readonly CinematicActor<IntroMotherBrainAnimation, CinematicSpritePose, IntroMotherBrainCue> actor = new(
        IntroMotherBrainDefinitions.MotherBrainOrigin,
        Colouring,
        IntroMotherBrainAnimations.MotherBrain,
        IntroMotherBrainDefinitions.MotherBrain.Animation);

    /// <summary>
    /// Starts ended, so no flash shows until the first hit restarts it.
    /// </summary>
    private readonly UpdateCountdown hurtFlash = UpdateCountdown.Ended();

    /// <summary>
    /// Replaced with a fresh 128-update countdown on the fourth hit, which is why it is not
    /// readonly.
    /// </summary>
    private UpdateCountdown exploding = UpdateCountdown.Ended();

    private IntroMotherBrainPhase phase;

    /// <summary>
    /// Built lazily by StepForIntroMotherBrainCue, the first time a cue is dispatched.
    /// </summary>
    private IdentityTable<IntroMotherBrainCue, Action>? stepForIntroMotherBrainCue;

    public IntroMotherBrainSpriteState()
    {
    }

    internal int HitCount { get; private set; }

    /// <summary>
    /// Where the sprite is drawn.
    /// </summary>
    public static Offset16<ScreenPixels> Position => IntroMotherBrainDefinitions.MotherBrainOrigin;

    public static PictureShade Colouring => IntroShades.Drawn(IntroSpriteColouring.MotherBrain);

    public bool FlashesWhite { get; private set; }

    /// <summary>
    /// Starts at Y = 8 and is moved 4 pixels per ApplyScreenShake call.
    /// </summary>
    public Position16<RoomPixels> Background { get; private set; } = new(0, 8);

    public PictureShading Shading(PictureShading drawn)
        => FlashesWhite
            ? Ensure.NotNull(drawn).With(new ColourFlash(RgbColor.White))
            : Ensure.NotNull(drawn);

    public CinematicSpritePose? Pose => actor.Shown;

    public bool ExplosionStarted => phase != IntroMotherBrainPhase.Live;

    public bool NextPageRequested { get; private set; }

    public bool IsVisible => phase != IntroMotherBrainPhase.Deleted;

    public void RunBehavior(int cinematicFrameCounter, bool crossfadeFinishing)
    {
        switch (phase)
        {
            // These phases skip the hurt flash and only shake; once the crossfade finishes,
            // Deleted makes IsVisible false.
            case IntroMotherBrainPhase.CrossfadingToNextPage:
            case IntroMotherBrainPhase.Deleted:
                ApplyScreenShake(cinematicFrameCounter);
                if (crossfadeFinishing)
                    phase = IntroMotherBrainPhase.Deleted;
                return;
            default:
                ApplyHurtFlash();
                break;
        }

        // Live and StartingNextPage stop after the flash; only Exploding shakes and counts down.
        if (phase != IntroMotherBrainPhase.Exploding)
            return;

        ApplyScreenShake(cinematicFrameCounter);
        if (exploding.Count())
        {
            // The cues of this animation later set NextPageRequested and begin the crossfade
            // through StepForIntroMotherBrainCue.
            actor.Start(IntroMotherBrainAnimation.StartingNextPage);
            phase = IntroMotherBrainPhase.StartingNextPage;
        }
    }

    /// <summary>The colour flash after a hit, alternating with the sprite's own colours.</summary>
    public void ApplyHurtFlash()
    {
        if (hurtFlash.IsOver)
            return;
        // Keyed on the updates left, so the sprite alternates between white and its own colours
        // over the eight flash updates.
        FlashesWhite = !IntroCadenceDefinitions.MotherBrainHurtShowsOwnColours
            .IsInSecondHalfAt(hurtFlash.UpdatesLeft);
        hurtFlash.Count();
    }

    /// <summary>Applies a missile hit; returns true when this hit starts the explosion.</summary>
    public bool TakeMissileHit(
        ProjectileEnemyImpacts impacts,
        SamusBombProjectileSystem samusBombs)
    {
        Ensure.NotNull(impacts);
        // After the fourth hit, further missiles are ignored and the impact system is not called
        // at all.
        if (ExplosionStarted)
            return false;
        // Short-circuits, so a hit is counted only when the impact system reports a hit on this
        // target.
        return impacts.TryImpactIntroMotherBrainMissile(samusBombs, impactLine: 0x54)
            && RecordMissileHit();
    }

    internal bool RecordMissileHit()
    {
        hurtFlash.Restart(8);
        HitCount++;
        // Hits one to three only flash; the fourth returns true and starts the explosion.
        if (HitCount != 4)
            return false;

        exploding = UpdateCountdown.Lasting(128);
        phase = IntroMotherBrainPhase.Exploding;
        return true;
    }

    public void Step() => actor.Step(cue => StepForIntroMotherBrainCue[cue]());

    private void ApplyScreenShake(int cinematicFrameCounter)
    {
        // Shakes the background up and down with the frame counter.
        Background = Background.WithY(
            Background.Y + TowardDirection.Toward(
                4,
                IntroCadenceDefinitions.MotherBrainRoomShakesUp
                    .IsInSecondHalfAt(cinematicFrameCounter)
                    ? VerticalDirection.Up
                    : VerticalDirection.Down));
    }

    private IdentityTable<IntroMotherBrainCue, Action> StepForIntroMotherBrainCue =>
        stepForIntroMotherBrainCue ??= new(new Dictionary<IntroMotherBrainCue, Action>
        {
            [IntroMotherBrainCue.StartNextPage] = () => NextPageRequested = true,
            [IntroMotherBrainCue.StartCrossFade] = () =>
                phase = IntroMotherBrainPhase.CrossfadingToNextPage,
        });
}
