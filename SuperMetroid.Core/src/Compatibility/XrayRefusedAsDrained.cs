namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// When the scope refuses to be pulled up and returns itself already lowered.
/// </summary>
[StateGraphCatalog]
public static partial class XrayRefusedAsDrained
{
	/// <summary>The projectile cooldown of the drained state.</summary>
	private const int DrainedCooldownUpdates = 7;

	/// <summary>The bomb count of the drained state.</summary>
	private const int DrainedBombs = 5;

	/// <summary>The speed divisor of the drained state.</summary>
	private const int DrainedSpeedDivisor = 2;

	/// <summary>
	/// Whether the scope refuses to be pulled up: the projectile cooldown, bomb count and speed divisor all sit
	/// exactly at their drained values.
	/// </summary>
	public static bool Refuses(int projectileCooldown, int bombs, int speedDivisor) =>
		projectileCooldown == DrainedCooldownUpdates
			&& bombs == DrainedBombs
			&& speedDivisor == DrainedSpeedDivisor;
}
