namespace SuperMetroid.Core.Enemies.NoobTube;

[StateShapeRoot]
internal static class NoobTubeDebrisMotionDefinitions
{
    internal const int ShardSwaySteps = 1;

    /// <summary>
    /// Twice ShardSwaySteps, for debris that sways two steps at a time.
    /// </summary>
    internal const int BubbleSwaySteps = 2;
}
