using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Resolves one <see cref="SamusProjectileKind"/> against the animation tables in
/// <see cref="SamusProjectileKindDefinitions"/>.
/// </summary>
internal static partial class SamusProjectileKinds
{
    /// <summary>The animation a shot with directional rows starts in for the direction it is fired in.</summary>
    /// <exception cref="System.ArgumentOutOfRangeException">The kind has no rows and needs
    /// <see cref="SoleAnimation"/> instead.</exception>
    internal static SamusProjectileSegment Animation(SamusProjectileKind kind, SamusProjectileDirection direction)
    {
        // Only keys of DirectionalAnimations get past this check. A kind listed only in
        // SoleAnimations throws here, and so does a kind in neither table, so a new kind has to be
        // added to one of the tables before it is fired.
        if (!SamusProjectileKindDefinitions.DirectionalAnimations.TryGetValue(kind, out var animations))
        {
            throw new System.ArgumentOutOfRangeException(nameof(kind), kind,
                $"Projectile kind {kind} starts one animation whatever its direction; no shot reads it by direction.");
        }

        return animations.For(direction);
    }

    /// <summary>The one animation a shot's projectile ever starts in.</summary>
    /// <exception cref="System.ArgumentOutOfRangeException">The kind has directional rows and needs
    /// <see cref="Animation"/> instead.</exception>
    internal static SamusProjectileSegment SoleAnimation(SamusProjectileKind kind)
    {
        // Animations reaches this lookup for every kind missing from DirectionalAnimations. A kind
        // in neither table therefore throws here rather than giving an empty sequence.
        if (!SamusProjectileKindDefinitions.SoleAnimations.TryGetValue(kind, out var animation))
        {
            throw new System.ArgumentOutOfRangeException(nameof(kind), kind,
                $"Projectile kind {kind} starts an animation for each direction; no shot reads it without one.");
        }

        return animation;
    }

    /// <summary>The animations a kind's projectile can be in, for work that has to touch every one of them.</summary>
    internal static IEnumerable<SamusProjectileSegment> Animations(SamusProjectileKind kind)
        => SamusProjectileKindDefinitions.DirectionalAnimations.TryGetValue(kind, out var animations)
            ? animations.Values
            : new[] { SoleAnimation(kind) };
}
