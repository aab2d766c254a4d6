/*
 * Lists the kinds of room effect actors, numbered from zero in declaration order.
 */
namespace SuperMetroid.Core.Enemies.EffectActors;

public enum RoomEffectActorKind
{
	SmallExplosion,
	Smoke,
	DudShot,
	RisingDustPuff,
	SmokePuff,
	BigExplosion,
	ShortBigDustCloud,
	BigDustCloud,
	DraygonBreathBubbles,
	NuclearWaffleBody,
	NuclearWaffleRightExplosion,
	NuclearWaffleLeftExplosion,
	NuclearWaffleSplash,
	FallingSparkTrail,
	MetroidElectricity,
	MetroidShell,
	YappingMawBaseFacingDown,
	YappingMawBaseFacingUp,
	EvirFacingLeft,
	EvirFacingRight,
	DraygonFoam,
	/// <summary>
	/// The comma after HitBurst is legal C#, so members can be appended without changing this line.
	/// </summary>
	HitBurst,
}
