namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>A shot trail's two physical components, left and right.</summary>
internal readonly partial record struct ProjectileTrailAnimations(
    ProjectileTrailSegment Left,
    ProjectileTrailSegment Right);
