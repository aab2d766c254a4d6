/*
 * Declares Hibashi actions, cue kinds, segments, step-width choices, and the flame and hitbox
 * members.
 */
namespace SuperMetroid.Core.Enemies.Hibashi;

public enum HibashiAction
{
	Inactive,
	Active,
	Finished
}

internal enum HibashiCueKind
{
	FinishActivity,
	PlayEruptionSound
}

internal enum HibashiSegment
{
	Flame,
	Hitbox
}

internal enum HibashiStepWidth
{
	Kept,
	Restored
}

internal enum HibashiMember
{
	Flame,
	Hitbox
}
