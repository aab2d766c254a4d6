using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Audio;

[StateGraph]
public readonly partial record struct DelayedMusicRequest(MusicRequest Request, MusicQueueDelay Delay);
