namespace SuperMetroid.Core.Audio;

/// <summary>
/// Pairs a fetched request with the wait still left before it plays.
/// </summary>
internal sealed partial record FetchedMusicRequest(MusicRequest Request, UpdateCountdown Wait);
