using SuperMetroid.Core;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// A music request held until its queue delay elapses.
/// </summary>
internal sealed partial record QueuedMusic(
    MusicRequest Request,
    MusicQueueDelay Delay);
