/*
 * Advances a power bomb shot's fuse by one step and carries out whatever that step calls for. The
 * step comes from the shot's fuse and whether the power bomb explosion is already armed. It can
 * speed up the animation, spawn the explosion at the shot's whole position, clear the shot, and
 * make terrain react to the explosion.
 */
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial class ChainsawFuse
{
    private readonly ProjectileAnimation _animation;
    private readonly ChainsawFuseAnimationShift<SamusProjectileSegmentBeat> _fuseShift;

    internal ChainsawFuse(ProjectileAnimation animation, ChainsawFuseAnimationShift<SamusProjectileSegmentBeat> fuseShift)
    {
        _animation = animation;
        _fuseShift = Ensure.NotNull(fuseShift, nameof(fuseShift));
    }

    internal void RunPowerBombFuse(
        SamusTerrain terrain,
        SamusProjectile shot,
        SamusBombProjectileSystem samusBombs)
    {
        PowerBombFuseStep fuse = SamusPowerBombFuse.Step(shot.BeamFuse, samusBombs.PowerBombExplosion.IsArmed);
        // Fast animation converts the current playback to a beat, shifts that beat, and resumes
        // from the shifted point; shots without an animation skip this.
        if (fuse.FastAnimation && shot.Animation is { } animation)
            animation.GoOnFrom(SamusProjectilePlayback.PlaybackAt(
                _fuseShift.Shift(SamusProjectilePlayback.BeatOf(animation.Playback))));
        if (fuse.SpawnExplosion)
            samusBombs.SpawnPowerBombExplosion(shot.Position.Whole);
        if (fuse.DeleteProjectile)
            _animation.ClearProjectile(shot);
        // Runs after any spawn above, and reads the explosion's own position and radius rather
        // than the shot's.
        if (fuse.BoundaryReacts)
            SamusBombProjectileSystem.ReactToPowerBombBoundary(
                terrain,
                samusBombs.PowerBombExplosion.Position,
                samusBombs.PowerBombExplosion.Blast.ExplosionRadius,
                shot.StrikingType);
    }
}
