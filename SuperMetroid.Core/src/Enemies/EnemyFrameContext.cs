/*
 * Holds enemy-update state at three scopes: room load sets the camera-read deferral flag, each
 * frame sets the frozen-time flag and the frame counter, and each pass increments a count. Nothing
 * here clears the full-sweep flag once it has been requested.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies;

/// <summary>Per room-load, frame, and pass state for the enemy update.</summary>
[StateGraph]
internal sealed partial class EnemyFrameContext
{
    private readonly EnemySession _session;

    internal EnemyFrameContext(EnemySession session)
    {
        _session = Ensure.NotNull(session);
    }

    /// <summary>
    /// The count is stored on the session rather than here, so it outlives this context and is
    /// shared through the session.
    /// </summary>
    internal int EnemyPassCount
    {
        get => _session.EnemyPassCount;
        private set => _session.EnemyPassCount = value;
    }
    internal int FrameCounter { get; private set; }
    internal bool ProcessAllEnemies { get; private set; }
    internal bool TimeIsFrozen { get; private set; }
    internal bool DeferLoaderTimeCameraReads { get; private set; }

    internal void BeginRoomLoad(bool deferLoaderTimeCameraReads) => DeferLoaderTimeCameraReads = deferLoaderTimeCameraReads;

    internal void RequestFullSweep() => ProcessAllEnemies = true;

    internal void BeginFrame(bool timeIsFrozen, int frameCounter)
    {
        TimeIsFrozen = timeIsFrozen;
        FrameCounter = frameCounter;
    }

    internal void CountEnemyPass() => EnemyPassCount++;
}
