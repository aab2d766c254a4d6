using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// A sprite CERES's sequencer composes: it animates a sprite's pose and carries its own motion.
/// </summary>
internal abstract partial class CeresSceneActor(CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> sprite) : IStateGraphNode
{
    internal CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> Sprite { get; } = Ensure.NotNull(sprite, nameof(sprite));

    /// <summary>Whether this actor draws after the Space Colony logo.</summary>
    internal abstract bool DrawnLast { get; }

    /// <summary>
    /// Advances this actor's own motion, which is kept apart from the pose animation its Sprite
    /// plays.
    /// </summary>
    internal abstract void Move();
}
