using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Areas.Tourian;

/// <summary>
/// The <see cref="IGlowingEnemy"/> for one sprite statue's grey-out. It passes
/// each glow frame on to the owning statue behaviour.
/// </summary>
internal sealed partial class TourianSpriteStatueGreyOut([StateGraphArgument] TourianEntranceStatueBehavior statue, [StateGraphArgument] TourianSpriteStatue sprite) : IGlowingEnemy
{
    /// <inheritdoc/>
    public void ShowGlow(ColourEffectFrame frame)
        => statue.ShowStatueGreyOut(sprite, frame);
}
