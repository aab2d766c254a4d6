using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
///  The caption actor shown during the reveal
/// </summary>
internal sealed partial class ZebesRevealCaption
{
    /// <summary>
    /// The caption takes a sprite at construction and never replaces it.
    /// </summary>
    public ZebesRevealCaption(CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> sprite)
    {
        Sprite = Ensure.NotNull(sprite, nameof(sprite));
    }

    /// <summary>
    /// The caption class itself never moves or animates this sprite.
    /// </summary>
    internal CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> Sprite { get; }
}
