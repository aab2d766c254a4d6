/*
 * Moves one falling shell fragment of the intro egg. On each Step it adds the fragment's fixed
 * sideways speed and the vertical speed for its current age. It then deletes the sprite at the
 * floor row, or else advances the countdown. ConfirmEveryFragmentLands simulates every fragment to
 * check that a past-curve stepper gives them enough updates to land.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

internal sealed partial class IntroEggParticle
{
    internal readonly CinematicActor<IntroEggShellFragment,
        CinematicSpritePose, NoAnimationCue> sprite;
    readonly IntroEggShellFragment fragment;
    readonly UpdateCountdown fall;
    readonly ShellFragmentFallPastCurve fallPastCurve;

    public IntroEggParticle(
        IntroEggShellFragment fragment,
        ShellFragmentFallPastCurve fallPastCurve)
    {
        this.fallPastCurve = Ensure.NotNull(fallPastCurve);
        // The countdown spans the gravity curve plus every past-curve step, the same budget
        // ConfirmEveryFragmentLands allows.
        fall = UpdateCountdown.Lasting(
            IntroEggMotionDefinitions.ShellFall.Updates + fallPastCurve.Updates);
        var definition = IntroEggParticleActors.Particle(fragment);
        this.fragment = fragment;
        sprite = new(
            IntroEggMotion.FragmentInitialPosition(fragment),
            IntroShades.Drawn(IntroSpriteColouring.DiscoveryActors),
            IntroEggEffectAnimations.ShellPieces,
            definition.Animation);
    }

    internal static ShellFragmentFallPastCurve ConfirmEveryFragmentLands(
        ShellFragmentFallPastCurve fallPastCurve)
    {
        Ensure.NotNull(fallPastCurve);
        // Throws InvalidDataException if any fragment is still active after the combined budget;
        // otherwise it returns the argument unchanged, so it can wrap a value inline.
        foreach (var fragment in Enum.GetValues<IntroEggShellFragment>())
        {
            var particle = new IntroEggParticle(fragment, fallPastCurve);
            for (int updates = 0; updates < IntroEggMotionDefinitions.ShellFall.Updates
                + fallPastCurve.Updates && particle.sprite.IsActive; updates++)
            {
                particle.Step();
            }
            if (particle.sprite.IsActive)
            {
                throw new InvalidDataException(
                    $"The {fragment} shell fragment is still in the air after the {fallPastCurve.Updates} " +
                    "installed steps past its gravity curve.");
            }
        }
        return fallPastCurve;
    }

    public void Step()
    {
        if (!sprite.IsActive)
        {
            return;
        }
        sprite.Position = sprite.Position.WithX(
            sprite.Position.X + IntroEggMotion.FragmentX(fragment));
        // The speed is looked up by the countdown's age, which advances only while the fragment
        // stays above the floor.
        sprite.Position = WithVelocity(sprite.Position, Axis.Vertical,
            IntroEggMotion.FragmentFallSpeed(fall.Age, fallPastCurve));
        // The test reads ScreenPlace rather than Position, after both axes have moved.
        if (sprite.ScreenPlace.Y >= IntroEggMotionDefinitions.FragmentFloorY)
        {
            sprite.Delete();
        }
        else
        {
            fall.Count();
        }
        sprite.Step();
    }

    public void Draw(ScreenSprites screenSprites,
        IIntroCinematicSpritePresentation installedArt) =>
        CinematicPoseActors.Draw(sprite, screenSprites, installedArt);

    /// <summary>
    /// Adds the velocity to the chosen axis only.
    /// </summary>
    private static FixedVector<ScreenPixels> WithVelocity(
        FixedVector<ScreenPixels> position, Axis axis, SignedSixteenSixteen velocity) =>
        axis == Axis.Horizontal
            ? position.WithX(position.X + velocity)
            : position.WithY(position.Y + velocity);
}
