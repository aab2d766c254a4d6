/*
 * Declares the animation segments and cue kinds for enemy death explosions and item drops.
 */
namespace SuperMetroid.Core.Enemies.Deaths;

/// <summary>
/// The big and fake Kraid explosions are each followed directly by their matching End segment.
/// </summary>
internal enum EnemyDeathAndDropSegment
{
	RespawnPause,
	BigExplosion,
	BigExplosionEnd,
	FakeKraidExplosion,
	FakeKraidExplosionEnd,
	NormalExplosion,
	SmallExplosion,
	SmallEnergy,
	BigEnergy,
	Missiles,
	SuperMissiles,
	PowerBombs,
	KilledBySamusContact,
	BlankSurfaceDisplay
}

internal enum EnemyDeathAndDropCueKind
{
	BecomePickup,
	Delete,
	RespawnEnemy,
	PlayContactKilledSound,
	PlayEnemyKilledSound,
	PlaySmallExplosionSound
}
