/*
 * Declares a read-only rot-row interface, three corpse species, and the cue and segment enums for
 * dead Tourian actors.
 */
namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// Implementers expose the rot rows they currently show through a getter only.
/// </summary>
internal interface IShowsCorpseRotRows
{
	CorpseRotRows ShownRotRows { get; }
}

public enum DeadTourianCorpseSpecies
{
	Zoomer,
	Ripper,
	Skree
}

internal enum DeadTourianCueKind
{
	EndHop
}

internal enum DeadTorizoSegment
{
	Stationary
}

internal enum DeadTourianSegment
{
	SidehopperHopping,
	SidehopperIdle,
	SidehopperCorpse,
	SidehopperInitiallyDead,
	ZoomerCorpseOnItsBack,
	ZoomerCorpseUpright,
	RipperCorpseLevel,
	RipperCorpseTilted,
	SkreeCorpse
}
