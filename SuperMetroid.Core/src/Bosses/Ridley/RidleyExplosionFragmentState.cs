/*
 * Mutable per-fragment state: a velocity, a lifetime countdown, a picture fixed at creation, and a
 * visibility flag.
 */
namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class RidleyExplosionFragmentState : SuperMetroid.Core.IStateGraphNode
{
    public SuperMetroid.Core.Spatial.PixelVelocity<SuperMetroid.Core.Spatial.RoomPixels> Velocity { get; internal set; }

    public BossCountdown Lifetime { get; } = new();

    internal required SuperMetroid.Core.Enemies.Artwork.EnemyFrameId Picture { get; init; }

    internal bool ShowsPicture { get; set; }
}
