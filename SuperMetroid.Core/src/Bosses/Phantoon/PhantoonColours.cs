using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Phantoon.Artwork;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>The colouring of Phantoon's and his powered surroundings' gameplay pictures in this
/// encounter.</summary>
///
/// <remarks>
/// The body crossfades from one look to the next, and the power comes on a step at a time until it
/// settles on the powered look. The Room and the FX Overlay live under him and share that powered
/// colouring.
/// </remarks>
internal sealed partial class PhantoonColours : IGameplayShadingSource
{
    // What each gameplay picture shows of the power while it is on.
    private static readonly GameplayPictures[] PoweredPictures = [GameplayPictures.Room, GameplayPictures.FxOverlay];

    /// <summary>Phantoon as he is about to be shown.</summary>
    private BodyColouring body = new UnshownBody();

    /// <summary>The power in the arena as it is about to be shown.</summary>
    private PowerColouring? power;

    /// <summary>
    /// This drops any fade in progress.
    /// </summary>
    internal void Show(PhantoonBodyLook look) => body = new SettledBody(look);

    /// <summary>Crossfades the body from what it is shown as to <paramref name="to"/>. Announcing the
    /// same look over again only moves the count along.</summary>
    internal void Fade(PhantoonBodyLook to, int step, int length)
    {
        // Repeating the same target keeps From and StartedAt, so the fade carries on rather than
        // restarting from where it now stands.
        if (body is FadingBody { Fade: { To: var target } running } && target == to)
        {
            body = new FadingBody(running with { Step = step });
            return;
        }

        // Starting from the shading currently shown, including a half-finished fade, means the
        // body never jumps when a new fade begins.
        var from = body switch
        {
            FadingBody { Fade: { Shown: var shown } } => PictureShading.Standard.With(shown),
            SettledBody { Look: var look } => PictureShading.Shaded(PhantoonShades.Body(look)),
            // He is never faded before anything has been shown of him.
            _ => throw new InvalidOperationException("Phantoon's body fades once it has shown a colouring."),
        };

        // The step it begins on becomes StartedAt, which Shown counts from.
        body = new FadingBody(new RunningBodyFade(from, to, step, step, length));
    }

    /// <summary>Lands the fade on the look it finished upon.</summary>
    internal void CompleteFade()
    {
        // This does nothing when no fade is running.
        if (body is FadingBody faded)
        {
            Show(faded.Fade.To);
        }
    }

    /// <summary>Brings the power up a step at a time, beginning from <paramref name="step"/>.</summary>
    internal void PowerOn(int step) => power = new PowerComingOnColouring(Ensure.AtLeastZero(step, nameof(step)));

    internal void CompletePowerOn() => power = new PoweredColouring();

    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame, nameof(frame));

        // An unshown body gets no body shading at all.
        if (body is FadingBody faded)
        {
            frame.Shade(GameplayPictures.BossBody, faded.Fade.Shown);
        }
        else if (body is SettledBody { Look: var look })
        {
            frame.Shade(GameplayPictures.BossBody, PhantoonShades.Body(look));
        }

        // Until PowerOn is called, power is null, and the Room and FX Overlay get no shading from
        // here.
        foreach (var picture in PoweredPictures)
        {
            if (power is PoweredColouring)
            {
                frame.Shade(picture, PhantoonShades.Powered);
            }
            else if (power is PowerComingOnColouring { Step: var step })
            {
                frame.Shade(picture, PowerComingOn(step));
            }
        }
    }

    // Twelve steps from Standard to the powered look; any step past twelve holds the powered look.
    private static PictureShadeFade PowerComingOn(int step) =>
        new(PictureShading.Standard, PictureShading.Shaded(PhantoonShades.Powered), new(Math.Min(step, 12), 12));

    /// <summary>Phantoon's body on one of his looks, or none before he has been shown.</summary>
    private abstract partial record BodyColouring;

    private sealed partial record UnshownBody : BodyColouring;

    private sealed partial record SettledBody(PhantoonBodyLook Look) : BodyColouring;

    private sealed partial record FadingBody(RunningBodyFade Fade) : BodyColouring;

    /// <summary>A body crossfade in motion, carrying the colouring it held when it began so a fade
    /// up from an earlier pose never jumps back to the dim start.</summary>
    private sealed partial record RunningBodyFade(PictureShading From, PhantoonBodyLook To, int StartedAt, int Step, int Length)
    {
        /// <summary>Where the fade stands now.</summary>
        internal PictureShadeFade Shown
        {
            get
            {
                var end = PictureShading.Shaded(PhantoonShades.Body(To));
                // A fade that began at step zero counts from step one, so it still takes Length
                // steps. For example, StartedAt 5 and Length 12 give 8 remaining steps: step 5
                // shows 1/8, step 12 shows 8/8, and steps before 5 clamp to 0/8.
                var start = Math.Max(StartedAt, 1);
                var remaining = Length - start + 1;

                // When the fade began past its length, no steps remain, so it holds the start
                // until Step passes Length and then jumps to the end.
                if (remaining < 1)
                {
                    return new(From, end, new(Step > Length ? 1 : 0, 1));
                }

                return new(From, end, new(Math.Clamp(Step - start + 1, 0, remaining), remaining));
            }
        }
    }

    /// <summary>The power in the arena, after it has been switched on.</summary>
    private abstract partial record PowerColouring;

    private sealed partial record PowerComingOnColouring(int Step) : PowerColouring;

    private sealed partial record PoweredColouring : PowerColouring;
}
