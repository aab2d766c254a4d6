/*
 * Statue release phases and the segments of a statue block's animation.
 */
namespace SuperMetroid.Core.Areas.Tourian;

public enum TourianStatueReleasePhase
{
	NoneReleasing,
	OneReleasing,
	AllReleasedWhileLastReleases,
	AllReleased,
}

enum TourianStatueBlockSegment
{
	Entry,
	Oscillate,
	Release,
	AlreadyGrey,
}
