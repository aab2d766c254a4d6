/*
 * Bundles what a Samus bomb needs to resolve against one room enemy; the hit variant copies such a
 * bundle through the record copy constructor and adds a health value.
 */
namespace SuperMetroid.Core.Enemies;

using SuperMetroid.Core.Samus.Projectiles;

internal partial record EnemyBombContext(
	RoomEnemyOccupant Occupant,
	SamusBombOccupant PlacedBomb,
	global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSystem OrdinaryProjectiles,
	global::SuperMetroid.Core.Samus.SamusState Samus,
	EnemyReaction SelectedShot,
	bool UsesFrameHitboxes,
	Spatial.Position16<Spatial.RoomPixels> Camera)
{
	internal RoomEnemyPlace Enemy => Occupant.Place;
	internal SamusBomb Bomb => PlacedBomb.Bomb;
}

internal sealed partial record EnemyBombHitContext : EnemyBombContext
{
	/// <summary>
	/// Lets callers skip object initializers, since copying the base bundle fills its members.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	internal EnemyBombHitContext(EnemyBombContext bomb, int healthBefore) : base(bomb)
	{
		HealthBefore = healthBefore;
	}

	internal int HealthBefore { get; }
}
