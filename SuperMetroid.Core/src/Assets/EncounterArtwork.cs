/*
 * Encounter artwork identifiers and the arithmetic choices for fades.
 */
namespace SuperMetroid.Core.Assets;

public enum EncounterArtwork
{
	Gunship,
	Crocomire,
	BombTorizo,
	GoldenTorizo,
	CeresElevatorDoor,
	CeresEscape,
	RidleyStatue,
	PhantoonStatue,
}

public enum FadeArithmetic
{
	Proportional,
	GradualColourChange,
}
