using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Edges are stored exactly as given; no ordering between opposite edges is enforced.
/// </summary>
internal readonly partial record struct EnemyHitboxRectangle(int Left, int Top, int Right, int Bottom);
