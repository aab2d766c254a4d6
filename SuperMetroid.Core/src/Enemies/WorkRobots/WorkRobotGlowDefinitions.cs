#nullable enable

namespace SuperMetroid.Core.Enemies.WorkRobots;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

/// <summary>The hold lengths of the work robot's glow animation.</summary>
internal static partial class WorkRobotGlowDefinitions
{
    /// <summary>The updates a pod holds as the robot passes between the ends of its run.</summary>
    internal const int PassingHold = 16;

    /// <summary>The updates a pod holds where the robot pauses at either end of its run.</summary>
    internal const int EndHold = 64;

    /// <summary>The updates a pod holds once, the beat it is restarted in.</summary>
    internal const int RestartHold = 1;
}
