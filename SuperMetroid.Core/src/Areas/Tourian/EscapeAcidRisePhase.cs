/*
 * Phases for the escape acid rise and for the old Tourian wall.
 */
namespace SuperMetroid.Core.Areas.Tourian;

enum EscapeAcidRisePhase
{
	Starting,
	Watching,
}

enum OldTourianWallPhase
{
	Starting,
	Waiting,
	Opened,
}
