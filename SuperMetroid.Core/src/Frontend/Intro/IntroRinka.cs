using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// A Rinka in the intro: her sprite, the direction and drift of her flight, and whether she has started moving.
/// </summary>
internal sealed partial class IntroRinka : IStateGraphNode
{
    /// <summary>A Rinka launched at the launch's position, with its flight and drift.</summary>
    public IntroRinka(IntroRinkaLaunch launch)
    {
        // The flight and drift are fixed at launch. Afterwards only IsMoving changes.
        Flight = launch.Flight;
        Drift = launch.Drift;
        // The sprite starts at the launch position with the RinkaActor's first animation, drawn in
        // the discovery actors' colouring.
        Sprite = new CinematicActor<IntroRinkaAnimation, CinematicSpritePose, IntroRinkaCue>(
            launch.Position, IntroShades.Drawn(IntroSpriteColouring.DiscoveryActors), IntroRinkaAnimations.Rinka, IntroRinkaDefinitions.RinkaActor.Animation);
    }

    /// <summary>Rinka's sprite.</summary>
    internal CinematicActor<IntroRinkaAnimation, CinematicSpritePose, IntroRinkaCue> Sprite { get; }

    /// <summary>The direction of her flight.</summary>
    internal IntroRinkaFlight Flight { get; }

    /// <summary>Whether she has started moving.</summary>
    internal bool IsMoving { get; private set; }

    /// <summary>Where she drifts each step.</summary>
    internal SignedSixteenSixteen Drift { get; }

    /// <summary>Starts her moving.</summary>
    internal void StartMoving() => IsMoving = true;
}

/// <summary>
/// Rinka's frame animations: her appearing, which raises the cue to start moving, leading into her own.
/// </summary>
internal static partial class IntroRinkaAnimations
{
    /// <summary>
    /// Appearing shows dim, glowing and then bright for 10 frames each. The StartMoving cue is
    /// raised only after these 30 frames. Her own cycle is 40 frames: glowing, dim, glowing and
    /// bright. Playing Rinka always goes through RinkaAppearing first, so the cue comes before her
    /// cycle starts.
    /// </summary>
    internal static CinematicAnimations<IntroRinkaAnimation, CinematicSpritePose, IntroRinkaCue> Rinka { get; } = new(
        new Dictionary<IntroRinkaAnimation, AnimationBeat<CinematicSpritePose, IntroRinkaCue>[]>
        {
            [IntroRinkaAnimation.RinkaAppearing] =
            [
                CinematicBeats<CinematicSpritePose, IntroRinkaCue>.Show(CinematicSpritePose.RinkaDim, 10),
                CinematicBeats<CinematicSpritePose, IntroRinkaCue>.Show(CinematicSpritePose.RinkaGlowing, 10),
                CinematicBeats<CinematicSpritePose, IntroRinkaCue>.Show(CinematicSpritePose.RinkaBright, 10),
                CinematicBeats<CinematicSpritePose, IntroRinkaCue>.Raise(IntroRinkaCue.StartMoving),
            ],

            [IntroRinkaAnimation.Rinka] =
            [
                CinematicBeats<CinematicSpritePose, IntroRinkaCue>.Show(CinematicSpritePose.RinkaGlowing, 10),
                CinematicBeats<CinematicSpritePose, IntroRinkaCue>.Show(CinematicSpritePose.RinkaDim, 10),
                CinematicBeats<CinematicSpritePose, IntroRinkaCue>.Show(CinematicSpritePose.RinkaGlowing, 10),
                CinematicBeats<CinematicSpritePose, IntroRinkaCue>.Show(CinematicSpritePose.RinkaBright, 10),
            ],
        },
        static plays => new Dictionary<IntroRinkaAnimation, Animation<IntroRinkaAnimation>>
        {
            [IntroRinkaAnimation.Rinka] = plays.LeadingInto(IntroRinkaAnimation.RinkaAppearing, IntroRinkaAnimation.Rinka),
        });
}
