/*
 * Tracks which colours Crocomire is drawn with and turns them into shading. Body selects the shade
 * that ShadeGameplay applies to the boss body picture. DeathColours builds up in a fixed order,
 * wall spikes first and then the skeleton arm, and OverSprites layers the matching shades onto a
 * shading it is given. Setting wall spikes again resets the arm stage.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;

internal sealed partial class CrocomireColours : IGameplayShadingSource, IStateGraphNode
{
    internal static PictureShading WallShading { get; } =
        PictureShading.Shaded(CrocomireShades.Wall);

    internal static PictureShading ProjectileShading { get; } =
        PictureShading.Shaded(CrocomireShades.Projectiles);

    internal CrocomireBodyColours Body { get; set; }
    internal CrocomireDeathColours DeathColours { get; set; }

    internal void ShowBody(CrocomireBodyColours colours) =>
        Body = colours;

    internal void ShowSkeletonArm()
    {
        // The arm can only be added on top of the wall spikes, so any other state, including None,
        // throws here.
        if (DeathColours != CrocomireDeathColours.WallSpikes)
        {
            throw new InvalidOperationException(
                $"Crocomire's skeleton arm colours follow the wall spikes', not {DeathColours}.");
        }

        DeathColours = CrocomireDeathColours.WallSpikesAndSkeletonArm;
    }

    internal void ShowWallSpikes() =>
        DeathColours = CrocomireDeathColours.WallSpikes;

    internal PictureShading OverSprites(PictureShading drawn)
    {
        Ensure.NotNull(drawn);

        var shading = drawn;
        // The arm shade is applied before the wall spikes shade. Both death stages add wall
        // spikes, while None returns the input unchanged.
        if (DeathColours == CrocomireDeathColours.WallSpikesAndSkeletonArm)
        {
            shading = shading.With(CrocomireShades.SkeletonArm);
        }
        if (DeathColours != CrocomireDeathColours.None)
        {
            shading = shading.With(CrocomireShades.WallSpikes);
        }

        return shading;
    }

    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame);
        switch (Body)
        {
            case CrocomireBodyColours.HurtFlash:
                frame.Shade(GameplayPictures.BossBody, CrocomireShades.BodyHurt);
                break;
            case CrocomireBodyColours.Fight:
                frame.Shade(GameplayPictures.BossBody, CrocomireShades.FightBody);
                break;
            // Room adds nothing to the frame, and any value outside the three named ones throws
            // below.
            case CrocomireBodyColours.Room:
                break;
            default:
                throw new InvalidOperationException($"Undefined {nameof(CrocomireBodyColours)} {Body}.");
        }
    }
}
