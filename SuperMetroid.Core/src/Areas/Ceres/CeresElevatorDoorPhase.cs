/*
 * Ceres elevator door phases, declared as intact, exploding, then destroyed.
 */
namespace SuperMetroid.Core.Areas.Ceres;

enum CeresElevatorDoorPhase
{
	Intact,
	Exploding,
	Destroyed,
}
