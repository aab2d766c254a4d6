using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>A free enemy projectile slot, by its place.</summary>
[StateGraph("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileVacancy{(Place):int;Place:int;}")]
readonly partial record struct EnemyProjectileVacancy(int Place);
