/*
 * Declares the corpse rot phases and the three row operations, both zero-based.
 */
namespace SuperMetroid.Core.Enemies.Corpses;

public enum CorpsePhase
{
	Waiting,
	PreRotDelay,
	Rotting,
	Finished
}

public enum CorpseRowOperation
{
	Copy,
	Move,
	EraseHeld
}
