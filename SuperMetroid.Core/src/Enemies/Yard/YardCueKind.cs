/*
 * Three Yard cues; BeginHiding is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Yard;

internal enum YardCueKind
{
    BeginHiding,
    BeginTurn,
    ShellClosedUpdateEnds
}
