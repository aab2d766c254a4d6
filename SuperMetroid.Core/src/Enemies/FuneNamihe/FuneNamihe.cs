/*
 * Declares Fune and Namihe actions, shared cue kinds, body segments and left or right fireball
 * segments.
 */
namespace SuperMetroid.Core.Enemies.FuneNamihe;

public enum FuneAction
{
	WaitForCooldown,
	Spitting
}

internal enum FuneNamiheCueKind
{
	FinishActivity,
	SpitSound
}

/// <summary>
/// Fune segments take values 0 to 3, and the Namihe segments 4 to 7 follow in the same order.
/// </summary>
internal enum FuneNamiheSegment
{
	FuneIdleLeft,
	FuneActiveLeft,
	FuneIdleRight,
	FuneActiveRight,
	NamiheIdleLeft,
	NamiheActiveLeft,
	NamiheIdleRight,
	NamiheActiveRight
}

public enum NamiheAction
{
	WaitForSamus,
	Spitting
}

internal enum FuneNamiheFireballSegment
{
	Left,
	Right
}
