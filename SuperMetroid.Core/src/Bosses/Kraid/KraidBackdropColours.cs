/*
 * Tracks what Kraid's room backdrop shows, either a settled palette or a fade from a shown state
 * toward a settled goal, and turns it into shading of the room picture each frame. Step advances
 * the running fade when called again with the same goal; otherwise it freezes the current look as
 * the new start and begins a fresh fade. Complete and ShowKraidColours jump straight to a settled
 * palette and drop any running fade.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Frame-stepped transitions for Kraid's background room.
/// </summary>
internal sealed partial class KraidBackdropColours : IGameplayShadingSource
{
    /// <summary>
    /// Creates a backdrop that starts under the normal room palette.
    /// </summary>
    public KraidBackdropColours()
        => StartedFrom = new KraidBackdropShown.Settled(KraidBackdropSettledColours.RoomColours);

    /// <summary>
    /// May itself hold a fade, captured mid-transition when Step was given a new goal.
    /// </summary>
    private KraidBackdropShown StartedFrom { get; set; }

    /// <summary>
    /// With no running fade the start state is shown as is; otherwise it is a fade from StartedFrom
    /// toward the running goal at its current progress.
    /// </summary>
    internal KraidBackdropShown Shows
        => running is null
            ? StartedFrom
            : KraidBackdropShown.Fade(StartedFrom, running.Goal, running.Progress);
    private RunningKraidBackdropFade running;
    internal void ShowKraidColours()
    {
        StartedFrom = new KraidBackdropShown.Settled(KraidBackdropSettledColours.KraidColours);
        running = null;
    }

    internal void Step(KraidBackdropSettledColours fade)
    {
        if (running is not null && running.Goal == fade)
        {
            // Same goal as the running fade, so only the progress moves one step, by replacing the
            // record.
            running = running with { Progress = running.Progress.Then() };
            return;
        }
        // Shows is read before running is replaced, so a half-finished fade becomes the start of
        // the new one rather than snapping back; a fade toward Black interrupted by
        // Step(KraidColours) starts from the partly black look.
        StartedFrom = Shows;
        running = new RunningKraidBackdropFade(fade, StepCountedFadeProgress.Started(KraidBackgroundDefinitions.BackdropFadeLastStep));
    }
    internal void Complete(KraidBackdropSettledColours fade)
    {
        StartedFrom = new KraidBackdropShown.Settled(fade);
        running = null;
    }
    /// <inheritdoc />
    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame, nameof(frame));
        Shows.React(
            (settled, shaded) =>
            {
                // RoomColours maps to no shade, so the room is left as drawn.
                if (ShadeOf(settled.Colours) is { } shade)
                {
                    shaded.Shade(GameplayPictures.Room, shade);
                }
            },
            (fading, shaded) => shaded.Shade(GameplayPictures.Room, FadeOf(fading)),
            frame);
    }
    internal static PictureShadeFade FadeOf(KraidBackdropShown.Fading fading)
    {
        Ensure.NotNull(fading, nameof(fading));

        // The fade level is how many steps have moved out of the progress length.
        return new PictureShadeFade(
            ShadingOf(fading.From),
            ShadingOf(new KraidBackdropShown.Settled(fading.Goal)),
            new FadeLevel(fading.Progress.Moved, fading.Progress.Length));
    }
    /// <summary>
    /// A fade nested in the start state becomes standard shading with that fade applied, built by
    /// FadeOf in turn.
    /// </summary>
    private static PictureShading ShadingOf(KraidBackdropShown shown)
        => shown.Match(
            settled => ShadeOf(settled.Colours) is { } shade
            ? PictureShading.Shaded(shade)
            : PictureShading.Standard,
            fading => PictureShading.Standard.With(FadeOf(fading)));
    private static PictureShade? ShadeOf(KraidBackdropSettledColours colours)
        => ShadeByColours[colours];
    /// <summary>
    /// Built on first use and kept in the property's backing field.
    /// </summary>
    private static IdentityTable<KraidBackdropSettledColours, PictureShade?> ShadeByColours
        => field ??= new IdentityTable<KraidBackdropSettledColours, PictureShade?>(
            new Dictionary<KraidBackdropSettledColours, PictureShade?>
            {
                [KraidBackdropSettledColours.RoomColours] = null,
                [KraidBackdropSettledColours.KraidColours] = Artwork.KraidShades.Backdrop,
                [KraidBackdropSettledColours.Black] = Artwork.KraidShades.BackdropBlack
            });

    private sealed partial record RunningKraidBackdropFade(
        KraidBackdropSettledColours Goal,
        StepCountedFadeProgress Progress);
}
