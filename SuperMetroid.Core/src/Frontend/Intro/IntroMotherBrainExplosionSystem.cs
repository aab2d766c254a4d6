/*
 * Builds and runs the explosion burst for the intro's Mother Brain scene. A factory creates one
 * actor per small placement and then one per big placement. Each actor sits at the scene origin
 * plus its placement offset and waits its placement's start delay before animating. Step advances
 * every actor each frame; Draw renders only active actors that have a pose to show, all with the
 * explosion colouring.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

internal sealed partial class IntroMotherBrainExplosionSystem : IStateGraphNode
{
    /// <summary>
    /// Filled once by the factory: small explosions first, then big ones, each in definition order.
    /// Draw follows this order.
    /// </summary>
    internal readonly List<ExplosionActor> actors = [];
    IntroMotherBrainExplosionSystem() { }
    /// <summary>
    /// The constructor is private, so this factory is the way to get a populated system.
    /// </summary>
    public static IntroMotherBrainExplosionSystem SpawnFourthHitExplosions()
    {
        IntroMotherBrainExplosionSystem system = new();
        foreach (IntroMotherBrainExplosionPlacement placement in IntroMotherBrainDefinitions.SmallExplosions)
        {
            system.actors.Add(ExplosionActor.Create(
                placement,
                IntroMotherBrainDefinitions.SmallExplosionActor.Animation));
        }
        foreach (IntroMotherBrainExplosionPlacement placement in IntroMotherBrainDefinitions.BigExplosions)
        {
            system.actors.Add(ExplosionActor.Create(
                placement,
                IntroMotherBrainDefinitions.BigExplosionActor.Animation));
        }
        return system;
    }

    public void Step(bool crossfadeFinishing)
    {
        foreach (ExplosionActor actor in actors)
            actor.Step(crossfadeFinishing);
    }

    internal void Draw(ScreenSprites screenSprites, Artwork.CinematicSpriteSheet installedArt)
    {
        Ensure.NotNull(screenSprites);
        Ensure.NotNull(installedArt);
        foreach (ExplosionActor actor in actors)
        {
            // Inactive actors and actors with no pose this frame are skipped instead of being
            // drawn.
            if (!actor.IsActive || actor.Pose is not { } pose) continue;
            installedArt.Draw(
                pose,
                screenSprites,
                actor.Position,
                IntroShades.Drawn(IntroSpriteColouring.Explosions));
        }
    }

    internal sealed partial class ExplosionActor : IStateGraphNode
    {
        /// <summary>
        /// The animated sprite that holds this actor's position, pose and active state.
        /// </summary>
        readonly CinematicActor<
            IntroMotherBrainExplosionAnimation,
            CinematicSpritePose,
            NoAnimationCue> sprite;

        ExplosionActor(
            Offset16<ScreenPixels> position,
            IntroMotherBrainExplosionAnimation animation,
            int startDelay)
        {
            sprite = new(
                position,
                IntroShades.Drawn(IntroSpriteColouring.Explosions),
                IntroMotherBrainAnimations.Explosions,
                animation);
            // Holds the first animation step back by the placement's delay, so the explosions go
            // off one after another rather than all at once.
            sprite.DelayFirstStep(startDelay);
        }

        public Offset16<ScreenPixels> Position => sprite.ScreenPlace;
        public CinematicSpritePose? Pose => sprite.Shown;
        public bool IsActive => sprite.IsActive;

        public static ExplosionActor Create(IntroMotherBrainExplosionPlacement placement, IntroMotherBrainExplosionAnimation animation) =>
            new(
                IntroMotherBrainDefinitions.MotherBrainOrigin + placement.Offset,
                animation,
                placement.StartDelayFrames);

        public void Step(bool crossfadeFinishing)
        {
            // Once an actor is inactive it is no longer stepped or deleted.
            if (!IsActive) return;
            // When the crossfade is finishing, the sprite is deleted before this frame's step, so
            // the burst ends along with the crossfade.
            if (crossfadeFinishing) sprite.Delete();
            sprite.Step();
        }
    }
}
