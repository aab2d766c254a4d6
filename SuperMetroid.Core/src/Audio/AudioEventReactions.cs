using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// Handlers for every audio event variant.
/// </summary>
/// <typeparam name="TContext">Context supplied when dispatching events.</typeparam>
/// <param name="ChangeMusicDataSet">Handler for <see cref="AudioEvent.ChangeMusicDataSet"/>.</param>
/// <param name="InstallSharedSounds">Handler for <see cref="AudioEvent.InstallSharedSounds"/>.</param>
/// <param name="SelectMusicTrack">Handler for <see cref="AudioEvent.SelectMusicTrack"/>.</param>
/// <param name="StopMusic">Handler for <see cref="AudioEvent.StopMusic"/>.</param>
/// <param name="ClockStep">Handler for <see cref="AudioEvent.ClockStep"/>.</param>
/// <param name="StartSoundEffect">Handler for <see cref="AudioEvent.StartSoundEffect"/>.</param>
public sealed record AudioEventReactions<TContext>
(
    Action<AudioEvent.ChangeMusicDataSet, TContext> ChangeMusicDataSet,
    Action<AudioEvent.InstallSharedSounds, TContext> InstallSharedSounds,
    Action<AudioEvent.SelectMusicTrack, TContext> SelectMusicTrack,
    Action<AudioEvent.StopMusic, TContext> StopMusic,
    Action<AudioEvent.ClockStep, TContext> ClockStep,
    Action<AudioEvent.StartSoundEffect, TContext> StartSoundEffect);
