using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies;

/// <summary>Shared reactions that let shots and bombs fly on through an enemy
/// instead of stopping at it.</summary>
internal static partial class ProjectilePassThrough
{
	/// <remarks>Flies the shot on and always reports the stage as handled.</remarks>
	internal static readonly EnemyShotStage Shot = (in EnemyShotContext c) =>
	{
		c.Shot.FlyOn();
		// Returning true stops other stages from handling the shot.
		return true;
	};

	/// <summary>
	/// Unlike the shot stage, this returns no handled flag.
	/// </summary>
	internal static readonly Action<EnemyBombContext> Bomb = c => c.PlacedBomb.FlyOn();
}
