/*
 * Sets how many steps sway advances: one for shards, two for bubbles.
 */
namespace SuperMetroid.Core.Enemies.NoobTube;

[StateGraph]
internal static partial class NoobTubeDebrisMotionDefinitions
{
    internal const int ShardSwaySteps = 1;

    internal const int BubbleSwaySteps = 2;
}
