using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Areas.Tourian;

/// <summary>
/// The Tourian side of <see cref="ITourianStatueActors"/>. It hands
/// presentations, glow particles and statue drawing on to the owning room's
/// behaviours.
/// </summary>
internal sealed partial class TourianStatueActors(
    [StateGraphArgument] TourianEntranceStatueBehavior statue,
    [StateGraphArgument] TourianUnlockBehavior unlock,
    [StateGraphArgument] EnemyPresentation presentation) : ITourianStatueActors
{
    /// <summary>
    /// The room's unlock behaviour, which spawns the eye glows, souls and
    /// descent dust.
    /// </summary>
    internal TourianUnlockBehavior Unlock { get; } = unlock;

    /// <inheritdoc/>
    public TourianStatueAnimation Animation => statue.StatueRoom.Animation;

    /// <inheritdoc/>
    public void SpawnEyeGlow(TourianStatueEye eye) => Unlock.SpawnTourianEyeGlow(eye);

    /// <inheritdoc/>
    public void ShowSpriteStatuePicture(TourianSpriteStatue sprite, TourianStatueBlockPicture picture)
        => presentation.ShowLook(TourianSpriteStatueEyeLooks.Of(sprite, picture));

    /// <inheritdoc/>
    public void SpawnSoul(TourianStatueEye eye) => Unlock.SpawnTourianSoul(eye);

    /// <inheritdoc/>
    public void SpawnDescentDust() => Unlock.SpawnTourianDescentDust();

    /// <inheritdoc/>
    public void ShowStatueLook(PictureShade look, bool drawnInRoomBackground)
        => statue.ShowStatueLook(look, drawnInRoomBackground);

    /// <inheritdoc/>
    public IGlowingEnemy SpriteStatueGreyOut(TourianSpriteStatue sprite)
        => new TourianSpriteStatueGreyOut(statue, sprite);
}
