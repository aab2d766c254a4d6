/*
 * Checks how ending colours stack up in order: the scene's starting load comes first, then each
 * fade, and a restore removes only the fade that belongs to the restored load. Shades gives back
 * the layers that remain.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Tests.Frontend;

public class EndingColoursTests
{
    [Fact]
    public void TheExplosionSceneLayersItsLoadItsRestoreAndTheFadesTheRestoreLeaves()
    {
        var colours = new EndingColours();
        colours.StartScene(EndingColourLoad.Explosion, RgbColor.Black);
        colours.Fade(EndingFade.ExplosionBackground, 20);
        colours.Fade(EndingFade.ExplodingPlanet, 12);
        // Restoring the explosion's backgrounds lifts the background fade it owns.
        colours.Restore(EndingColourLoad.ExplosionBackgrounds);

        // The order counts. The scene load comes first, then the restored backgrounds, then the
        // planet fade of 12 that is still standing. The background fade of 20 is gone.
        Assert.Equal(
            [
                EndingShades.Loaded(EndingColourLoad.Explosion),
                EndingShades.Loaded(EndingColourLoad.ExplosionBackgrounds),
                EndingShades.Faded(EndingFade.ExplodingPlanet, 12),
            ],
            colours.Shades);
    }
}
