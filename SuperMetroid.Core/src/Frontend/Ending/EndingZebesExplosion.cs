/*
 * Runs the ending's Zebes explosion scene. Setup clears the sprites, spawns the planet, lava, glow
 * and stars actors, sets the floor to the escape zoom and starts from black with a fast fade. Each
 * frame, StepExplosionCrossfade widens the floor and, on paced steps, fades the background by
 * steps left and the lava and planet by steps taken. Setup sets the lava and planet fades to level
 * zero, so it must run before stepping.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingZebesExplosion
{
    private readonly EndingScreen screen;
    private readonly List<EndingSprite> sprites;
    private readonly EndingStage _stage;
    private readonly PacedFadeSteps crossfade = new PacedFadeSteps(32, 2, 2);

    internal EndingZebesExplosion(EndingScreen screen, List<EndingSprite> sprites, EndingStage stage)
    {
        this.screen = screen;
        this.sprites = sprites;
        _stage = stage;
    }
    internal void SetupZebesExplosion()
    {
        _stage.LoadColours(EndingColourLoad.Explosion);
        sprites.Clear();
        _stage.SpawnSprite(EndingActorDefinitions.ExplodingZebes, EndingSpriteRole.ExplodingZebes);
        _stage.SpawnSprite(EndingActorDefinitions.ExplosionLava, EndingSpriteRole.ExplosionLava);
        _stage.SpawnSprite(EndingActorDefinitions.ExplosionGlow, EndingSpriteRole.ExplosionGlow);
        _stage.SpawnSprite(EndingActorDefinitions.ExplosionStars, EndingSpriteRole.ExplosionStars);
        _stage.Floor.SetUp(Offset16<FloorPixels>.Zero, EndingMotionDefinitions.EscapeInitialZoom, RotationAngle.Zero);
        _stage.Fade.Show(DisplayBrightness.Black);
        _stage.StartFastFade();
        BeginExplosionCrossfade();
    }
    private void BeginExplosionCrossfade()
    {
        _stage.ResetColourEffects();
        screen.Colours.Fade(EndingFade.ExplosionLava, 0);
        screen.Colours.Fade(EndingFade.ExplodingPlanet, 0);
    }

    internal bool StepExplosionCrossfade()
    {
        // Exploding Planet zoom steps every frame, outside the cadenced fade.
        _stage.Floor.Widen(EndingExplosionFadeDefinitions.ZoomStep);
        // The three fade levels change only on frames where the pacer takes a step.
        if (crossfade.AdvanceTakingStep())
        {
            screen.Colours.Fade(EndingFade.ExplosionBackground, crossfade.Left);
            screen.Colours.Fade(EndingFade.ExplosionLava, crossfade.Taken);
            screen.Colours.Fade(EndingFade.ExplodingPlanet, crossfade.Taken);
        }
        // The floor widens on every call, including calls made after the crossfade reports
        // complete.
        return crossfade.IsComplete;
    }
}
