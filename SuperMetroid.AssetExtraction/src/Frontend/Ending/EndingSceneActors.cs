/*
 * Builds, for each ending sprite sheet, the set of sprite programs, texts and poses that sheet's
 * scene draws. Of looks up a compose action in Scenes, creates a fresh EndingSheetDraws, lets the
 * action append to it and returns it. The compose actions walk fixed definition arrays, the reward
 * cast or the jump animation, and pass each entry's animation and colouring to the collector's Add
 * methods. Both congratulations sheets share one action that keeps only the rewards drawn on that
 * sheet.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// The ending scenes' asset composition: names which fixed art each sprite sheet's scene draws
/// and lets <see cref="EndingSheetDraws"/> resolve its pose and palette.
/// </summary>
internal static partial class EndingSceneActors
{
    /// <summary>
    /// Only the sheets keyed here are accepted by Of. The two congratulations sheets bind the same
    /// Rewards method with different sheet ids, so each call can filter the rewards down to its own
    /// sheet.
    /// </summary>
    private static readonly Dictionary<SpriteSheetId, Action<EndingSheetDraws>> Scenes = new()
    {
        [SpriteSheetId.EscapeClouds] = Clouds,
        [SpriteSheetId.Explosion] = Explosion,
        [SpriteSheetId.CongratulationsSuitless] = draws => Rewards(draws, SpriteSheetId.CongratulationsSuitless),
        [SpriteSheetId.CongratulationsWaiting] = draws => Rewards(draws, SpriteSheetId.CongratulationsWaiting),
        [SpriteSheetId.Shooting] = Shooting,
    };

    /// <summary>
    /// Clouds adds these in array order, each under the EscapeClouds family with the shared scene
    /// pictures.
    /// </summary>
    private static readonly EndingSpriteDefinition[] EscapeClouds =
    {
        EndingActorDefinitions.SideCloudRightLeading,
        EndingActorDefinitions.SideCloudLeftLeading,
        EndingActorDefinitions.SideCloudRightTrailing,
        EndingActorDefinitions.SideCloudLeftTrailing,
        EndingActorDefinitions.TopCloudPattern,
        EndingActorDefinitions.TopCloudEdge,
        EndingActorDefinitions.BottomCloudEdge,
        EndingActorDefinitions.BottomCloudPattern,
    };

    /// <summary>
    /// Explosion adds these first, before the result texts and the clear-time programs.
    /// </summary>
    private static readonly EndingSpriteDefinition[] ExplosionActors =
    {
        EndingActorDefinitions.ExplodingZebes,
        EndingActorDefinitions.ExplosionLava,
        EndingActorDefinitions.ExplosionGlow,
        EndingActorDefinitions.ExplosionStars,
        EndingActorDefinitions.ExplosionSilhouette,
        EndingActorDefinitions.ExplosionStarsRight,
        EndingActorDefinitions.ExplosionStarsLeft,
        EndingActorDefinitions.ExplosionAfterglow,
    };

    /// <summary>
    /// Explosion adds these lines through AddText in this order, after the explosion sprites.
    /// </summary>
    private static readonly EndingTextDefinition[] ResultTexts =
    {
        EndingActorDefinitions.OperationWasText,
        EndingActorDefinitions.CompletedSuccessfullyText,
        EndingActorDefinitions.ClearTimeText,
    };

    /// <summary>
    /// Each call returns a new collector, so no state is shared between calls. A sheet missing from
    /// Scenes throws ArgumentOutOfRangeException rather than returning an empty result.
    /// </summary>
    internal static EndingSheetDraws Of(SpriteSheetId sheet)
    {
        if (!Scenes.TryGetValue(sheet, out Action<EndingSheetDraws>? compose))
            throw new ArgumentOutOfRangeException(nameof(sheet), sheet, "Not an ending sprite sheet.");
        EndingSheetDraws draws = new();
        // The action only appends to the collector, so the resulting order is the order of the Add
        // calls inside that action.
        compose(draws);
        return draws;
    }

    private static void Clouds(EndingSheetDraws draws)
    {
        foreach (EndingSpriteDefinition definition in EscapeClouds)
            draws.AddProgram(
                CinematicSpriteFamily.EscapeClouds,
                EndingSceneAnimations.Pictures,
                definition.Animation,
                definition.Colouring);
    }

    private static void Explosion(EndingSheetDraws draws)
    {
        foreach (EndingSpriteDefinition definition in ExplosionActors)
            draws.AddProgram(
                CinematicSpriteFamily.Explosion,
                EndingSceneAnimations.Pictures,
                definition.Animation,
                definition.Colouring);

        // The result texts, then the clear time they count into, then the tally that ends the
        // sequence.
        foreach (EndingTextDefinition text in ResultTexts)
            draws.AddText(text.Text, text.Colouring);
        // The colon is drawn apart from the digits, with its own colouring. Every digit frame
        // below shares the clear-time digit colouring, whichever digit it shows.
        draws.AddProgram(
            CinematicSpriteFamily.ResultText,
            EndingSceneAnimations.Pictures,
            EndingActorDefinitions.ClearTimeColon.Animation,
            EndingActorDefinitions.ClearTimeColon.Colouring);
        // Adds one program for each animation listed in ClearTimeDigitAnimations, so the sheet
        // holds every digit frame that list names.
        foreach (EndingSceneAnimation frame in EndingCreditsState.ClearTimeDigitAnimations)
            draws.AddProgram(
                CinematicSpriteFamily.ResultText,
                EndingSceneAnimations.Pictures,
                frame,
                EndingSpriteColouring.ClearTimeDigits);
        // The subtitle timer goes under its own ResultSubtitle family, with the clear-time label
        // colouring instead of the digit colouring.
        draws.AddProgram(
            CinematicSpriteFamily.ResultSubtitle,
            EndingSceneAnimations.Pictures,
            EndingSceneAnimation.ResultTextSubtitleTimer,
            EndingSpriteColouring.ClearTimeLabel);
        // The animals' pod, which the flyaway draws from this sheet once the critters escaped.
        draws.AddProgram(
            CinematicSpriteFamily.AnimalEscape,
            EndingSceneAnimations.Pictures,
            EndingAnimalEscapeDefinitions.Animation,
            EndingAnimalEscapeDefinitions.Colouring);
    }

    /// <summary>
    /// Scans every EndingReward value and skips those whose sheet from EndingSpriteSheets.Reward
    /// differs from the sheet argument. For each match it adds the idle definitions, then the
    /// gesture actors with the Gesture animations, then the optional jump head and the jump body
    /// with the Jump animations. AddStars runs once after the loop, even when no reward matched.
    /// </summary>
    private static void Rewards(EndingSheetDraws draws, SpriteSheetId sheet)
    {
        foreach (EndingReward reward in Enum.GetValues<EndingReward>())
        {
            // For example, when composing CongratulationsSuitless, a reward that maps to
            // CongratulationsWaiting is skipped entirely.
            if (EndingSpriteSheets.Reward(reward) != sheet) continue;
            foreach (EndingSpriteDefinition definition in EndingRewardCast.Idle(reward))
                draws.AddProgram(
                    CinematicSpriteFamily.Congratulations,
                    EndingSceneAnimations.Pictures,
                    definition.Animation,
                    definition.Colouring);
            foreach (EndingRewardActor actor in EndingRewardCast.Gesture(reward))
                AddRewardActor(draws, EndingRewardAnimations.Gesture, actor);
            EndingRewardActor? jumpHead = EndingRewardCast.JumpHead(reward);
            // When JumpHead returns null, only the body is added for this reward.
            if (jumpHead is { } head) AddRewardActor(draws, EndingRewardAnimations.Jump, head);
            AddRewardActor(draws, EndingRewardAnimations.Jump, EndingRewardCast.JumpBody(reward));
        }
        draws.AddStars();
    }

    /// <summary>
    /// Adds the shooting screen program, then one pose per shown beat of the ShootingLanding
    /// segment, then every logo actor.
    /// </summary>
    private static void Shooting(EndingSheetDraws draws)
    {
        // The shooting screen, then each pose of the landing, recoloured once the unslowed fall
        // starts.
        draws.AddProgram(
            CinematicSpriteFamily.Congratulations,
            EndingRewardAnimations.Jump,
            EndingRewardAnimation.ShootingScreen,
            EndingSpriteColouring.FallingSamus);
        // Poses before the unslowed-fall cue keep this colouring. After the cue, every later pose
        // uses the shooting Samus colouring.
        EndingSpriteColouring colouring = EndingSpriteColouring.FallingSamus;
        // The beat walk below covers only the ShootingLanding segment. If playing Jump from that
        // segment reaches any phase of another segment, those poses would be left out, so this
        // throws InvalidDataException instead.
        if (EndingRewardAnimations.Jump
            .StartingWith(EndingRewardAnimation.ShootingLanding).Phases
            .Any(phase => phase.Segment != EndingRewardAnimation.ShootingLanding))
            throw new InvalidDataException(
                "The landing animation runs on into another segment, whose colourings the shooting sheet does not follow.");
        // Walking the beats of a single segment needs this concrete type.
        AnimationSegmentPlay<EndingRewardAnimation, CinematicSpritePose, EndingRewardJumpCue,
            IHidingAnimationBeat<CinematicSpritePose, EndingRewardJumpCue>,
            IHidingAnimationShown<EndingRewardAnimation, CinematicSpritePose>> jump
            = EndingRewardAnimations.Jump.Segments;
        // Beats are visited in order, and the colouring switch persists. For example, the beats
        // pose A, then the StartUnslowedFall cue, then pose B give A with FallingSamus and B with
        // ShootingSamus. The cue beat itself adds no pose.
        foreach (AnimationBeat<CinematicSpritePose, EndingRewardJumpCue> step in jump.Beats(EndingRewardAnimation.ShootingLanding))
        {
            if (step is AnimationBeat<CinematicSpritePose, EndingRewardJumpCue>.Event cueStep
                && cueStep.Raised == EndingRewardJumpCue.StartUnslowedFall)
                colouring = EndingSpriteColouring.ShootingSamus;
            else if (step.ShownFrame is { } pose)
                draws.AddPose(CinematicSpriteFamily.Congratulations, pose, colouring);
        }
        // The logos use the Logo animation set instead of the scene pictures, and all share the
        // Logo colouring.
        foreach (EndingLogoActorDefinition logo in EndingLogoDefinitions.Actors)
            draws.AddProgram(
                CinematicSpriteFamily.Logo,
                EndingLogoAnimations.Logo,
                logo.Animation,
                EndingSpriteColouring.Logo);
    }

    /// <summary>
    /// Generic over the cue type, so the Gesture and Jump animation sets can both be passed in. The
    /// actor's definition supplies the animation, and its colouring comes from the definition's
    /// start state.
    /// </summary>
    private static void AddRewardActor<TCue>(
        EndingSheetDraws draws,
        CinematicAnimations<EndingRewardAnimation, CinematicSpritePose, TCue> animations,
        EndingRewardActor actor)
    {
        EndingRewardActorDefinition definition = EndingRewardActors.Get(actor);
        draws.AddProgram(
            CinematicSpriteFamily.Congratulations,
            animations,
            definition.Animation,
            definition.Start.Colouring);
    }
}
