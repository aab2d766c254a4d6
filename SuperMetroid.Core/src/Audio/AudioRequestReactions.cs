using System.Collections.Immutable;

namespace SuperMetroid.Core.Audio;

internal sealed partial record AudioRequestReactions<TContext>(
    Action<AudioRequest.PlayMusicTrack, TContext> PlayMusicTrack,
    Action<AudioRequest.StopMusic, TContext> StopMusic,
    Action<AudioRequest.ChangeMusicDataSet, TContext> ChangeMusicDataSet,
    Action<AudioRequest.InstallSharedSounds, TContext> InstallSharedSounds,
    Action<AudioRequest.RequestSound, TContext> RequestSound,
    Action<AudioRequest.ClearSoundRequest, TContext> ClearSoundRequest) : IStateGraphNode;
