/*
 * Maps each mouth hitbox shape to a fixed rectangle from a lookup table. ResolveCollision reduces
 * that rectangle to the left, top and bottom edges used for collision.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
namespace SuperMetroid.Core.Bosses.Kraid;
/// <summary>
/// Kraid's mouth collision rectangles.
/// </summary>
internal static partial class KraidMouthHitboxes
{
    internal static EnemyHitboxRectangle Resolve(KraidMouthHitbox shape) =>
        KraidMouthHitboxDefinitions.Rectangles[shape];

    /// <summary>
    /// The rectangle's right edge is dropped, so callers of this method get only three edges.
    /// </summary>
    public static KraidMouthCollisionEdges ResolveCollision(KraidMouthHitbox shape)
    {
        EnemyHitboxRectangle hitbox = Resolve(shape);
        return new KraidMouthCollisionEdges(hitbox.Left, hitbox.Top, hitbox.Bottom);
    }
}

public readonly partial record struct KraidMouthCollisionEdges(int Left, int Top, int Bottom);
internal static partial class KraidMouthHitboxDefinitions
{
    /// <summary>
    /// All four vulnerable shapes share 16 and 40 as their first and third values and differ only
    /// in the other two. All three invulnerable shapes end in -80.
    /// </summary>
    internal static readonly IdentityTable<KraidMouthHitbox, EnemyHitboxRectangle> Rectangles =
        new(new Dictionary<KraidMouthHitbox, EnemyHitboxRectangle>
        {
            [KraidMouthHitbox.ClosedVulnerable] = new(16, -120, 40, -88),
            [KraidMouthHitbox.OpeningVulnerable] = new(16, -120, 40, -104),
            [KraidMouthHitbox.WiderVulnerable] = new(16, -128, 40, -112),
            [KraidMouthHitbox.OpenVulnerable] = new(16, -128, 40, -120),
            [KraidMouthHitbox.OpeningInvulnerable] = new(6, -96, 32, -80),
            [KraidMouthHitbox.WiderInvulnerable] = new(0, -104, 32, -80),
            [KraidMouthHitbox.OpenInvulnerable] = new(0, -112, 32, -80),
        });
}
