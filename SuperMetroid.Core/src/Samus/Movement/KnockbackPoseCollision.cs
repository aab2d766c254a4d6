namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Collision along the knockback pose plus this collision tick.
/// </summary>
internal readonly partial record struct KnockbackPoseCollision(SamusTerrain Terrain, int FrameCounter);
