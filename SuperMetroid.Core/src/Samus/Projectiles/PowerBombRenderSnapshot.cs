namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>The renderer's own value copy of one power bomb explosion's shown oval, captured per frame.</summary>
/// <param name="IsActive">Whether the explosion was active at capture time.</param>
/// <param name="Oval">The explosion's shown oval, copied by value.</param>
public readonly partial record struct PowerBombRenderSnapshot(bool IsActive, PowerBombBlastOval Oval)
{
    /// <summary>Copies one explosion's activity and shown oval into a stable value.</summary>
    public static PowerBombRenderSnapshot Capture(SamusPowerBombExplosionState explosion)
    {
        Ensure.NotNull(explosion);
        // Both values are read in one capture, so the renderer sees activity and oval from the
        // same frame.
        return new PowerBombRenderSnapshot(explosion.IsActive, explosion.ShownOval ?? default);
    }
}
