using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>Drawing the current picture of a pose actor of the cinematic playback framework.</summary>
internal static partial class CinematicPoseActors
{
    /// <summary>
    /// Draws the actor's current picture: the sprite it shows at its place, with its
    /// colouring. Draws nothing while the drawing is blanked.
    /// </summary>
    internal static void Draw<TAnimation, TCue>(
        this CinematicActor<TAnimation, CinematicSpritePose, TCue> actor,
        ScreenSprites screenSprites,
        IIntroCinematicSpritePresentation installedArt)
        where TAnimation : struct, System.Enum
    {
        // The art is checked first, so a null art fails even while the actor's drawing is blanked.
        Ensure.NotNull(installedArt, nameof(installedArt));
        var drawing = Ensure.NotNull(actor, nameof(actor)).Drawing();
        // A null drawing means the actor is blanked for now, so nothing is drawn this time.
        if (drawing is not { } shown)
        {
            return;
        }

        installedArt.Draw(shown.Shown, screenSprites, shown.Place, shown.Colouring);
    }
}
