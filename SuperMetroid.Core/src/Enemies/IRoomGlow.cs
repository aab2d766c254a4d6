/*
 * A single parameterless step for a room's glow.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IRoomGlow
{
    void StepGlow();
}
