/*
 * Animates the ending logo: two S halves slide diagonally toward fixed landing points at rising
 * speed while two circle actors play their animations, and a GreyOut cue starts a chain of palette
 * crossfade steps. Step must run once per frame with the stage colours, applying at most one
 * crossfade step before moving the actors. It returns true once the chain ends, after which Draw
 * draws nothing.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;
using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingLogo
{
    private readonly MovingHalf upperS;
    private readonly MovingHalf lowerS;
    private readonly CinematicActor<EndingLogoAnimation, CinematicSpritePose, EndingLogoCue> upperCircle;
    private readonly CinematicActor<EndingLogoAnimation, CinematicSpritePose, EndingLogoCue> lowerCircle;

    private EndingLogoCrossfadeStep? NextCrossfade { get; set; }
    public SpriteBlend Sprites { get; private set; }
    private bool Completed { get; set; }

    public EndingLogo(EndingStage stage, Action landed)
    {
        Ensure.NotNull(landed, nameof(landed));
        // Only the upper half reports landing; the lower half gets null, so its Landed?.Invoke
        // does nothing.
        upperS = new(CreateActor(EndingLogoDefinitions.UpperS), EndingLogoDefinitions.TopLanding, HorizontalDirection.Left, landed);
        lowerS = new(CreateActor(EndingLogoDefinitions.LowerS), EndingLogoDefinitions.BottomLanding, HorizontalDirection.Right, null);
        upperCircle = CreateActor(EndingLogoDefinitions.UpperCircle);
        lowerCircle = CreateActor(EndingLogoDefinitions.LowerCircle);
        Ensure.NotNull(stage, nameof(stage)).Colours.Flash(EndingFlash.LogoBackground);
        stage.LoadColours(EndingColourLoad.LogoInitial);
    }

    private IEnumerable<CinematicActor<EndingLogoAnimation, CinematicSpritePose, EndingLogoCue>> Actors =>
        [upperS.Actor, lowerS.Actor, upperCircle, lowerCircle];

    public bool Step(EndingColours colours)
    {
        // While a crossfade is pending, each call applies one step and advances to its Following
        // step. When a step has no Following, the logo completes and returns true without moving
        // the actors that frame.
        if (NextCrossfade is { } step)
        {
            Ensure.NotNull(colours, nameof(colours)).LogoCrossfade(step);
            if (step is { Following: { } next }) NextCrossfade = next;
            else
            {
                Completed = true;
                return true;
            }
        }
        upperS.Move();
        upperS.Actor.Step(HandleCue);
        lowerS.Move();
        lowerS.Actor.Step(HandleCue);
        upperCircle.Step(HandleCue);
        lowerCircle.Step(HandleCue);
        return false;
    }

    /// <summary>
    /// Built lazily on first use. GreyOut queues the first crossfade step for the next Step call
    /// and switches sprites to glow blending.
    /// </summary>
    private IdentityTable<EndingLogoCue, Action> HandleCueForEndingLogoCue => field ??= new(new Dictionary<EndingLogoCue, Action>
    {
        [EndingLogoCue.GreyOut] = () =>
        {
            NextCrossfade = EndingLogoCrossfadeStep.First;
            Sprites = SpriteBlend.Glows;
        },
    });

    private void HandleCue(EndingLogoCue cue) => HandleCueForEndingLogoCue[cue].Invoke();

    public void Draw(ScreenSprites destination, IIntroCinematicSpritePresentation installedArt)
    {
        Ensure.NotNull(destination, nameof(destination));
        // After the crossfade chain finishes, none of the four actors is drawn.
        if (!Completed)
            foreach (CinematicActor<EndingLogoAnimation, CinematicSpritePose, EndingLogoCue> actor in Actors)
                CinematicPoseActors.Draw(actor, destination, installedArt);
    }

    private static CinematicActor<EndingLogoAnimation, CinematicSpritePose, EndingLogoCue> CreateActor(
        EndingLogoActorDefinition definition) => new(definition.Origin,
        EndingShades.Drawn(EndingSpriteColouring.Logo), EndingLogoAnimations.Logo, definition.Animation);

    /// <summary>
    /// Sign applied to a half's speed, so Left moves toward smaller X.
    /// </summary>
    private static IdentityTable<HorizontalDirection, int> AcrossSign => field ??= new(new Dictionary<HorizontalDirection, int>
    {
        [HorizontalDirection.Left] = -1,
        [HorizontalDirection.Right] = 1,
    });

    private sealed partial record MovingHalf(CinematicActor<EndingLogoAnimation, CinematicSpritePose, EndingLogoCue> Actor,
        Offset16<ScreenPixels> Landing, HorizontalDirection Direction, Action Landed)
    {
        private int speed = 8;
        private bool settled;

        internal void Move()
        {
            // A landed half stays fixed at its landing offset.
            if (settled) return;
            // The vertical part is the negated horizontal part, so the path is diagonal. For
            // example, Left at speed 8 adds (-8, 8).
            int across = speed * AcrossSign[Direction];
            Offset16<ScreenPixels> next = Actor.ScreenPlace + new Offset16<ScreenPixels>(across, -across);
            Actor.ScreenPlace = next;
            // Only X is tested. On reaching or passing the landing X, the whole position snaps to
            // Landing, including Y.
            if (Direction switch
            {
                HorizontalDirection.Left => next.X <= Landing.X,
                _ => next.X >= Landing.X,
            })
            {
                Actor.ScreenPlace = Landing;
                settled = true;
                Landed?.Invoke();
                return;
            }
            // Speed grows only on frames that do not land: 8, then 10, then 12, covering 30 pixels
            // in three frames.
            speed += 2;
        }
    }
}
