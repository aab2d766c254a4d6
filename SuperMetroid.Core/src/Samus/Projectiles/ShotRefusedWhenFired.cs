namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// A kind of shot the game only fires by running <see cref="Source"/> as code, which is not
/// reproduced: firing it is refused.
/// </summary>
internal sealed partial class ShotRefusedWhenFired(string source) : SamusShotFiring
{
    /// <summary>What the game would run when the shot is fired.</summary>
    internal string Source { get; } = source;

    internal override void Fire(SamusProjectileOccupant held) =>
        throw new NotSupportedException($"Firing this shot runs {Source} as code, which is not reproduced.");
}
