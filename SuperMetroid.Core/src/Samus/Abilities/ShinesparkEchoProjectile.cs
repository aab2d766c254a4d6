using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

// Crash echoes are released beams, so their projectile data is also their
// behavior data. This node owns only the release-slot and flight rules.
internal sealed partial class ShinesparkEchoProjectile
{
    private readonly ProjectileAnimation _animation;
    private readonly SamusShotPool _pool;

    internal ShinesparkEchoProjectile(ProjectileAnimation animation, SamusShotPool pool)
    {
        _animation = animation;
        _pool = pool;
    }

    internal bool ReleaseCrashEchoes(ShinesparkCrashEcho first, ShinesparkCrashEcho second, ShinesparkDepartureAngles angles, SamusBeamCombination picturedBeams, Position16<RoomPixels> crashPosition)
    {
        // The count is read once, before either launch counts its own shot, so both limit checks
        // use the value on entry.
        var launchCount = _pool.ShotCount.Count;
        // A fifth counted Super cannot enter the active combo table. That is
        // the vanilla `CMPW #$0005 / BPL cannot_create_beam` seam; if one
        // counted ghost and one uncounted ghost still remain, the missing
        // second bit creates no Shinespark Echo.
        if (launchCount >= 5)
            return false;

        // With four counted on entry, only the second echo launches and false is returned. Below
        // four, both launch, first then second, and true is returned.
        var launchesSecond = launchCount < 4;
        // Slot 0 is `Bank00C846`; slot 1 is that routine with `incX#8`.
        if (launchesSecond) Launch(first, ShinesparkCrashEchoPlaces.First(5), angles.First, picturedBeams, crashPosition);
        Launch(second, ShinesparkCrashEchoPlaces.Second(5), angles.Second, picturedBeams, crashPosition);
        return launchesSecond;
    }

    private void Launch(ShinesparkCrashEcho released, int place, RotationAngle angle, SamusBeamCombination picturedBeams, Position16<RoomPixels> crashPosition)
    {
        _pool.ShotCount.CountShot();
        // The slot is read before OccupyComboShot takes it over, so the echo can start where an
        // occupied slot's shot was. An empty slot passes null.
        var candidate = _pool.Shots[place];
        var whole = ReleasedEchoStartsAtReplacedShot.Start(candidate.IsOccupied ? candidate.Position.Whole : null);
        var kind = new BeamComboShotKind.EchoShot(SamusBeamEcho.ShinesparkEcho);
        var echo = BeamCombos.OccupyComboShot(_pool, place, SamusProjectileType.EchoOf(SamusBeamEcho.ShinesparkEcho), kind);
        var projectile = echo.Projectile;
        echo.Position = projectile.Position.WithWhole(whole);
        echo.PicturedBeams = picturedBeams;
        BeamCombos.StartComboShot(echo, kind);
        var flight = new ShinesparkEchoShotState(angle.ToTrigonometryAngle(), released);
        // Depart receives the same flight state that was just installed on the shot, so both hold
        // one object.
        echo.Install(SamusShotBehaviors.ShinesparkEcho, flight);
        Ensure.NotNull(released, nameof(released)).Depart(projectile, flight, crashPosition);
    }

    internal void StepShinesparkEcho(SamusState samus, SamusProjectileOccupant shot, ShinesparkEchoShotState flight, Position16<RoomPixels> camera)
    {
        // The handler clears the old slot graphic; only a surviving flight
        // draws the newly moved object graphic.
        if (!samus.Shinespark.StepReleasedEcho(samus, camera, shot, flight))
            _animation.ClearProjectile(shot.Projectile);
    }
}
