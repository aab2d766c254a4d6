namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The flight of the fired wave beam, emitting a particle trail every <see cref="TrailInterval"/> advances.
/// </summary>
internal sealed partial class WaveBeamFlight : SamusShotBehavior
{
    /// <summary>
    /// Zero or negative intervals are rejected. An interval of 1 emits a trail on every advance,
    /// and 3 on every third.
    /// </summary>
    public WaveBeamFlight(int trailInterval) => TrailInterval = Ensure.BetweenInclusive(1, int.MaxValue, trailInterval);

    /// <summary>How many advances separate two particle-trail emissions.</summary>
    internal int TrailInterval { get; }

    internal override void Run(SamusShotUpdate update) => update.Shots.Motion.FlyWaveBeam(update.Terrain, update.Held, update.Camera, TrailInterval);
}
