using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// One scenario's closed image <c>crossfade</c> (<c>CinematicImageReplaceDissolve</c>, <c>$818D62</c>):
/// thirty-two update-steps of a one-pixel sample grid replacing the greener shell image with the redder
/// picture — <em>not</em> an alpha blend, so each half holds its full brightness while it stays. While it
/// ticks, every picture it owns shows its own faded shades ; the narration picture also keeps its
/// <em>Mother Brain fade</em> (the two pass groups form one shading entirely at ``8101/8201``), and the
/// Metroids only follow their scene's shades.
/// </summary>
public sealed partial class IntroCrossfade : IStateGraphNode
{
    /// <summary>The scenes whose shades the crossfade drives.</summary>
    private static readonly IReadOnlyList<IntroCrossfadeScene> ShadedScenes = Ensure.EveryMemberOnce(IntroCinematicDefinitions.Crossfade.ShadedScenes, "IntroCinematicDefinitions.Crossfade.ShadedScenes");

    /// <summary>The fade's resolution: thirty-two levels.</summary>
    internal const int Levels = 32;

    /// <summary>What the crossfade was bound over — from the <i>greener</i> scene</summary>
    private readonly IntroCrossfadeScene? outgoing;

    /// <summary>what it was bound over — to this <i>redder</i> one</summary>
    private readonly IntroCrossfadeScene? incoming;

    /// <summary>
    /// The crossfade's own clock (<c>8211+y</c>): 128 updates, counted off in steps of its <see
    /// cref="IntroCadenceDefinitions.CrossfadeStep">step clock</see>.
    /// </summary>
    private readonly UpdateCountdown run = UpdateCountdown.Lasting(128);
    /// <summary>
    /// Nothing is bound, or nothing was bound <em>yet</em> — a bare value a reader restores, whose members only
    /// ever read when nothing constructed it.
    /// </summary>
    internal IntroCrossfade() { }

    /// <summary>
    /// A crossfade over a finished picture of <paramref name="from"/> toward one of <paramref name="to"/>
    /// (<c>CinematicBindShellImageCrossfade::@001</c> reads both backgrounds off their bound scenes).
    /// </summary>
    /// <exception cref="ArgumentException"><paramref name="from"/> and <paramref name="to"/> were the same scene,
    /// the case the method's own check rejects first.</exception>
    internal IntroCrossfade(IntroCrossfadeScene from, IntroCrossfadeScene to)
    {
        // Equal scenes are refused because LevelOf tests the incoming scene first, so a scene
        // bound as both would only ever fade in and never fade out.
        if (from == to) throw new ArgumentException($"The opening cannot crossfade {from} into itself.", nameof(to));

        outgoing = from;
        incoming = to;
    }

    /// <summary>
    /// How many update-steps the fade has done (<c>8211+y</c>) — <em>zero at its first update</em>; the thirty-second
    /// step is its last, and the opening binds the picture of Mother Brain itself during it.
    /// </summary>
    private int Steps => run.Age / IntroCadenceDefinitions.CrossfadeStep.Period;

    /// <summary>
    /// <c>AdvanceCinematicShellImageCrossfade::@002</c> (<c>8101/8201</c>): a chain's opening step — count the
    /// step, bank the opening's <c>88</c> tilemap flush, and bind the thirty-second before it. From a frame
    /// counting the fade it is the same bind; the <i>first</i> such update is the one that needs the manager's
    /// At-window task to have bound the pictures both passes of it read — which is why the caller gives the
    /// tick back instead of computing from one.
    /// </summary>
    /// <exception cref="InvalidOperationException">The crossfade was never bound, or it has already ended.</exception>
    internal IntroCrossfadeTick Advance()
    {
        // The parameterless constructor leaves both scenes null, so only a crossfade built from
        // two scenes can advance.
        if (outgoing is not { } from || incoming is not { } to)
            throw new InvalidOperationException($"The opening has not started a crossfade.");

        // Once the 128-update countdown is over, further calls throw instead of returning ticks.
        if (run.IsOver)
            throw new InvalidOperationException($"The opening's crossfade from {from} to {to} has already ended.");

        // The update is counted before the tick is built, so UpdatesLeft already excludes this
        // update.
        run.Count();

        return new IntroCrossfadeTick(from, to, run.UpdatesLeft);
    }

    /// <summary>
    /// The fade's level of a scenario's picture at an update-step: the owner's own greener shell image fades out
    /// as its redder picture fades in, the two halves identical everywhere else. The level counts frames of the
    /// step clock (<see cref="Advance"/>), whose <c>siRow</c> every fader renders alike — the shell piece, the
    /// picture, and the narration's do run on the same frame, one clock with no lag between them.
    /// </summary>
    internal int LevelOf(IntroCrossfadeScene scene)
    {
        // Incoming and outgoing levels always sum to Levels. For example, at step 10 the incoming
        // scene is at 10 and the outgoing at 22. Any other scene, and every scene of an unbound
        // crossfade, stays at the full 32.
        return scene == incoming ? Steps
             : scene == outgoing ? Levels - Steps
             : Levels;
    }

    /// <summary>The narration's fade, composed over its glow as a colour level — one pass gives each picture its own shade.</summary>
    internal PictureShading NarrationShading(PictureShading glow)
    {
        var level = LevelOf(IntroCrossfadeScene.Narration);

        // At the full level the glow is returned as it is, with no colour level added, though it
        // is still null-checked on both paths.
        return level == Levels
             ? Ensure.NotNull(glow, nameof(glow))
             : Ensure.NotNull(glow, nameof(glow)).With(new ColourLevel(new FadeLevel(level, Levels)));
    }

    /// <summary>The fades of every scenario, for the cutscene's drawn shell image beneath the four pictures.</summary>
    internal PictureShading SceneShading
    {
        get
        {
            var builder = ImmutableArray.CreateBuilder<PictureShade>();

            // Only scenes below the full level add a shade, so an idle or unbound crossfade yields
            // an empty shading.
            foreach (var scene in ShadedScenes)
                if (LevelOf(scene) is var level && level < Levels)
                    builder.Add(IntroShades.Faded(scene, level));

            return new(builder.ToImmutable(), []);
        }
    }

    /// <summary>A pass's shading with the owner's own fades added — a drawn actor still draws <em>atop</em> its backgrounds.</summary>
    internal PictureShading OwnColourShading(PictureShading shading)
    {
        // The null check runs even when no scene is fading and the shading comes back unchanged.
        var result = Ensure.NotNull(shading, nameof(shading));

        foreach (var scene in ShadedScenes)
            if (LevelOf(scene) is var level && level < Levels)
                result = result.With(IntroShades.Faded(scene, level));

        return result;
    }

    /// <summary>
    /// An actor's own pass shading with every fade added beneath it: its <em>own drawn</em> shade keeps mixing
    /// atop the picture being replaced (its CGADD/CGSWSEL commit from the <i>regular</i> channel at any level),
    /// and at the fade's middle levels the colour window masks it — only the new picture shows there.
    /// </summary>
    internal PictureShading ActorShading(PictureShade drawn)
    {
        var builder = ImmutableArray.CreateBuilder<PictureShade>();

        // The drawn shade goes in first, ahead of every fade.
        builder.Add(drawn);

        foreach (var scene in ShadedScenes)
            if (LevelOf(scene) is var level && level < Levels)
            {
                // Each fading scene contributes two shades, its plain fade and its fade combined
                // with the drawn shade.
                builder.Add(IntroShades.Faded(scene, level));
                builder.Add(IntroShades.Faded(scene, level, drawn));
            }

        return new(builder.ToImmutable(), []);
    }
}
