namespace SuperMetroid.Core.Progression;

/// <summary>
/// A contact with a block: either a hit by a projectile or a touch by the
/// grapple beam.
/// </summary>
// Each variant lives in its own nested type.
public abstract partial record BlockStrike : IStateGraphNode
{
    public abstract SamusProjectileFamily Family { get; }

    /// <summary>
    /// The private constructor limits subclasses to the nested variants, so these two cases are the
    /// only ones.
    /// </summary>
    BlockStrike() { }

    public static BlockStrike By(SamusProjectileType projectile) =>
        new ProjectileStrike(projectile.Family);

    /// <summary>
    /// A hit by a projectile of the given family.
    /// </summary>
    public sealed partial record ProjectileStrike(SamusProjectileFamily ProjectileFamily) : BlockStrike
    {
        public override SamusProjectileFamily Family => ProjectileFamily;
    }

    /// <summary>
    /// A touch by the grapple beam, which counts as a beam.
    /// </summary>
    public sealed partial record GrappleTouch : BlockStrike
    {
        public static GrappleTouch Instance { get; } = new();

        GrappleTouch() { }

        /// <summary>
        /// Code matching on Family sees a grapple touch as a beam hit.
        /// </summary>
        public override SamusProjectileFamily Family => SamusProjectileFamily.Beam;
    }
}
