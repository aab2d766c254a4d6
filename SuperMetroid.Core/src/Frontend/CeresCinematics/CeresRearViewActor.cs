using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

// A rear-view actor's static role paired with its live sprite.
sealed partial record CeresRearViewActor(
    CeresRearViewActorRole Role, CinematicActor<CeresAnimation,
    CinematicSpritePose, CeresCue> Sprite);
