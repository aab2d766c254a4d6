/*
 * Defines the single shared table of sprite animations for the ending scenes, built once when the
 * property initializes. Some keys map straight to a fixed pose, such as the cloud pieces,
 * clear-time digits and idle heroine parts. Others get timed beat lists that show a pose for a
 * duration, hide, hold, or raise an EndingSceneCue. A final builder composes those beat lists into
 * playable animations. The cues chain the explosion together: ExplodingPlanet ends by raising
 * SpawnExplosionSilhouette, and the silhouette then raises StartZebesExplosion.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Sprite animations for the ending scenes, keyed by EndingSceneAnimation.
/// </summary>
internal static partial class EndingSceneAnimations
{
    /// <summary>
    /// Beat lists for PlanetRumbling and ExplosionLavaHidden have no entry of their own in the
    /// composed dictionary, so they only play inside ExplodingPlanet and ExplosionLava. As a worked
    /// case, ExplodingPlanet shows four rumble poses of 13 each, which is 52 per pass and 260 over
    /// five repeats. It then shows four break-up poses of 32 each, adding 128 for 388 in all, with
    /// a cue raised before and after the break-up. ExplosionRightStars shows the starfield for 144,
    /// raises ExplosionFinale, shows it for 332 more, raises two cues and then holds the starfield.
    /// </summary>
    internal static CinematicAnimations<EndingSceneAnimation, CinematicSpritePose, EndingSceneCue> Pictures { get; } = new(
        new Dictionary<EndingSceneAnimation, CinematicSpritePose>
        {
            [EndingSceneAnimation.TopCloudPattern] = CinematicSpritePose.TopCloudPattern,
            [EndingSceneAnimation.TopCloudEdge] = CinematicSpritePose.TopCloudEdge,
            [EndingSceneAnimation.BottomCloudEdge] = CinematicSpritePose.BottomCloudEdge,
            [EndingSceneAnimation.BottomCloudPattern] = CinematicSpritePose.BottomCloudPattern,
            [EndingSceneAnimation.RightSideCloud] = CinematicSpritePose.RightSideCloud,
            [EndingSceneAnimation.LeftSideCloud] = CinematicSpritePose.LeftSideCloud,
            [EndingSceneAnimation.ExplosionStars] = CinematicSpritePose.EndingStarfield,
            [EndingSceneAnimation.ExplosionLeftStars] = CinematicSpritePose.EndingStarfield,
            [EndingSceneAnimation.ExplosionAfterglow] = CinematicSpritePose.PlanetAfterglow,
            [EndingSceneAnimation.ClearTimeDigit0] = CinematicSpritePose.ClearTimeDigit0,
            [EndingSceneAnimation.ClearTimeDigit1] = CinematicSpritePose.ClearTimeDigit1,
            [EndingSceneAnimation.ClearTimeDigit2] = CinematicSpritePose.ClearTimeDigit2,
            [EndingSceneAnimation.ClearTimeDigit3] = CinematicSpritePose.ClearTimeDigit3,
            [EndingSceneAnimation.ClearTimeDigit4] = CinematicSpritePose.ClearTimeDigit4,
            [EndingSceneAnimation.ClearTimeDigit5] = CinematicSpritePose.ClearTimeDigit5,
            [EndingSceneAnimation.ClearTimeDigit6] = CinematicSpritePose.ClearTimeDigit6,
            [EndingSceneAnimation.ClearTimeDigit7] = CinematicSpritePose.ClearTimeDigit7,
            [EndingSceneAnimation.ClearTimeDigit8] = CinematicSpritePose.ClearTimeDigit8,
            [EndingSceneAnimation.ClearTimeDigit9] = CinematicSpritePose.ClearTimeDigit9,
            [EndingSceneAnimation.ClearTimeColon] = CinematicSpritePose.ClearTimeColon,
            [EndingSceneAnimation.SuitlessIdle] = CinematicSpritePose.SuitlessIdleUpper,
            [EndingSceneAnimation.SuitlessLegsIdle] = CinematicSpritePose.SuitlessLower,
            [EndingSceneAnimation.SuitedIdle] = CinematicSpritePose.SuitedIdleBody,
            [EndingSceneAnimation.HelmetIdle] = CinematicSpritePose.SuitedHelmetHead,
            [EndingSceneAnimation.HeadIdle] = CinematicSpritePose.HelmetlessHeadResting,
        },
        new Dictionary<EndingSceneAnimation, IHidingAnimationBeat<CinematicSpritePose, EndingSceneCue>[]>
        {
            [EndingSceneAnimation.PlanetRumbling] =
            [
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetRumbleDeepShadow, 13),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetRumbleShadow, 13),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetRumbleLit, 13),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetRumbleBright, 13),
            ],
            [EndingSceneAnimation.ExplodingPlanet] =
            [
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Raise(EndingSceneCue.FadeExplosionColours),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetCracking, 32),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetFracturing, 32),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetBreakingApart, 32),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetCrumbling, 32),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Raise(EndingSceneCue.SpawnExplosionSilhouette),
            ],
            [EndingSceneAnimation.ExplosionGlow] =
            [
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetGlowTightHalo, 16),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetGlowSpreadingHalo, 16),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetGlowWideHalo, 16),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetGlowSpreadingHalo, 16),
            ],
            [EndingSceneAnimation.ExplosionLavaHidden] =
            [
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Hide(156),
            ],
            [EndingSceneAnimation.ExplosionLava] =
            [
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetLavaDark, 10),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetLavaBright, 10),
            ],
            [EndingSceneAnimation.ExplosionSilhouette] =
            [
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.PlanetSilhouette, 8),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Raise(EndingSceneCue.StartZebesExplosion),
            ],
            [EndingSceneAnimation.ExplosionRightStars] =
            [
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.EndingStarfield, 144),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Raise(EndingSceneCue.ExplosionFinale),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.EndingStarfield, 332),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Raise(EndingSceneCue.EndZebesExplosion),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Raise(EndingSceneCue.WaitForFlyaway),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Hold(CinematicSpritePose.EndingStarfield),
            ],
            [EndingSceneAnimation.AnimalEscape] =
            [
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.EscapePodShortTrail, 1),
                CinematicBeats<CinematicSpritePose, EndingSceneCue>.Show(CinematicSpritePose.EscapePodLongTrail, 3),
            ],
            // The subtitle's timer draws no picture of its own: the typewriter shows the subtitle.
            [EndingSceneAnimation.ResultTextSubtitleTimer] = [CinematicBeats<CinematicSpritePose, EndingSceneCue>.Hide(1)],
        },
        plays => new Dictionary<EndingSceneAnimation, Animation<EndingSceneAnimation>>
        {
            [EndingSceneAnimation.ExplodingPlanet] = new(
                [
                    plays.Repeated(EndingSceneAnimation.PlanetRumbling, 5),
                    plays.Whole(EndingSceneAnimation.ExplodingPlanet),
                ],
                AnimationEnd.Stops),
            [EndingSceneAnimation.ExplosionGlow] = plays.Looping(EndingSceneAnimation.ExplosionGlow),
            [EndingSceneAnimation.ExplosionLava] =
                plays.LeadingInto(EndingSceneAnimation.ExplosionLavaHidden, EndingSceneAnimation.ExplosionLava),
            [EndingSceneAnimation.ExplosionSilhouette] = plays.Through(
                EndingSceneAnimation.ExplosionSilhouette,
                AnimationEnd.Stops
            ),
            [EndingSceneAnimation.ExplosionRightStars] = plays.Through(
                EndingSceneAnimation.ExplosionRightStars,
                AnimationEnd.Holds
            ),
            [EndingSceneAnimation.AnimalEscape] = plays.Looping(EndingSceneAnimation.AnimalEscape),
            [EndingSceneAnimation.ResultTextSubtitleTimer] = plays.Through(EndingSceneAnimation.ResultTextSubtitleTimer, AnimationEnd.Holds),
        });
}
