using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>The scientist-and-baby cutscene, in both its scenes: the delivery and the examination that follows. The hosts set the scene with <see cref="CreateDelivery"/> or <see cref="CreateExamination"/>; the scene determines the baby's starting place, its colouring, its animation, the page it starts on, and the pan played while the laboratory fades in.</summary>
internal sealed partial class IntroScientistCutsceneState : IStateGraphNode
{
    /// <summary>The baby on screen.</summary>
    internal readonly CinematicActor<IntroBabyAnimation, CinematicSpritePose, IntroLaboratoryCue> baby;

    /// <summary>What a scene's panning looks like: what keeps it turning and how far each space moves per update.</summary>
    private sealed partial record LaboratoryPan(
        Func<Offset16<PlanePixels>, bool> StillPanning,
        Offset16<PlanePixels> PagePan,
        Offset16<ScreenPixels> BabyPan);

    /// <summary>How each scene pans the page and the baby while the laboratory fades in.</summary>
    private static readonly IdentityTable<IntroLaboratoryScene, LaboratoryPan> ScenePans =
        new(new Dictionary<IntroLaboratoryScene, LaboratoryPan>
        {
            [IntroLaboratoryScene.Delivery] = new(
                StillPanning: static scroll => scroll.X != 0,
                IntroLaboratoryDefinitions.DeliveryPagePan,
                IntroLaboratoryDefinitions.DeliveredBabyCounterPan),
            [IntroLaboratoryScene.Examination] = new(
                StillPanning: static scroll => scroll.Y < 8,
                IntroLaboratoryDefinitions.ExaminationPageScroll,
                IntroLaboratoryDefinitions.ExaminedBabyRise),
        });

    /// <summary>The background's scroll, starting on the scene's page.</summary>
    public Offset16<PlanePixels> Background { get; private set; }

    /// <summary>Which scene this cast is in.</summary>
    public IntroLaboratoryScene Scene { get; }

    /// <summary>Set when the script asks to move on to the next page.</summary>
    public bool NextPageRequested { get; private set; }

    private IntroScientistCutsceneState(IntroLaboratoryScene scene)
    {
        Scene = scene;
        bool delivery = scene == IntroLaboratoryScene.Delivery;
        // Any scene other than Delivery takes the examined baby's entrance.
        IntroBabyActorDefinition entrance = delivery ? IntroBabyActorDefinitions.DeliveredBaby : IntroBabyActorDefinitions.ExaminedBaby;
        baby = new CinematicActor<IntroBabyAnimation, CinematicSpritePose, IntroLaboratoryCue>(
            entrance.Position,
            IntroShades.Drawn(entrance.Colouring),
            IntroBabyAnimations.Laboratory,
            entrance.Animation);
        // The examination starts on its own scroll, which its pan then moves; the delivery pans
        // its page until X reaches 0.
        Background = delivery ? IntroLaboratoryDefinitions.DeliveryPageScroll : IntroLaboratoryDefinitions.ExaminationPageStartScroll;
    }

    /// <summary>The delivery scene.</summary>
    public static IntroScientistCutsceneState CreateDelivery() => new(IntroLaboratoryScene.Delivery);

    /// <summary>The examination scene.</summary>
    public static IntroScientistCutsceneState CreateExamination() => new(IntroLaboratoryScene.Examination);

    /// <summary>One update of the scene: pans the page and the baby while the laboratory fades in, then steps the baby's script.</summary>
    /// <param name="crossfade">The crossfade this update made, or null once none is under way.</param>
    public void Step(IntroCrossfadeTick? crossfade)
    {
        // Nothing to do once the baby is gone.
        if (!baby.IsActive)
        {
            return;
        }

        // The crossfade out of the laboratory removes the baby on its last update.
        if (crossfade is { Finishing: true, From: IntroCrossfadeScene.Laboratory })
        {
            baby.Delete();
        }

        // While the laboratory fades in, each due update pans the page and the baby until the scene's pan is done.
        else if (crossfade is { To: IntroCrossfadeScene.Laboratory } tick
                 && IntroCadenceDefinitions.LaboratoryStep.IsDue(tick.UpdatesLeft - 1))
        {
            // The constructor is private and only the two factories call it, so Scene is always
            // Delivery or Examination and the table has an entry for it.
            LaboratoryPan pan = ScenePans[Scene];
            // The check runs before the move, so the last step can pass the bound: with the
            // examination scroll at Y = 7 the page still moves once more.
            if (pan.StillPanning(Background))
            {
                // The page and the baby move on the same update so they stay in step, each in its
                // own space.
                Background += pan.PagePan;
                baby.ScreenPlace += pan.BabyPan;
            }
        }

        // The script still steps on the update that deletes the baby, since the active check was
        // made at the top.
        baby.Step(HandleCue);
    }

    /// <summary>Draws the baby.</summary>
    public void Draw(ScreenSprites screenSprites, IIntroCinematicSpritePresentation installedArt)
    {
        CinematicPoseActors.Draw(baby, screenSprites, installedArt);
    }

    /// <summary>Performs a cue the laboratory script raises.</summary>
    private void HandleCue(IntroLaboratoryCue cue) => HandleCueForIntroLaboratoryCue[cue]();

    /// <summary>
    /// Built once per instance on first use; it cannot be static because the action sets this
    /// instance's flag.
    /// </summary>
    private IdentityTable<IntroLaboratoryCue, Action> HandleCueForIntroLaboratoryCue => field ??= new(new Dictionary<IntroLaboratoryCue, Action>
    {
        [IntroLaboratoryCue.StartNextPage] = () => NextPageRequested = true,
    });
}
