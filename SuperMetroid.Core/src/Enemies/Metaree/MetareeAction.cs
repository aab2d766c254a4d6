/*
 * Lists five Metaree actions; Idling is the default, value zero.
 */
namespace SuperMetroid.Core.Enemies.Metaree;

public enum MetareeAction
{
	Idling,
	PreparingAttack,
	AttackReady,
	LaunchedAttack,
	Burrowing
}
