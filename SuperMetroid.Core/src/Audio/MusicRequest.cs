using System.Collections.Immutable;

namespace SuperMetroid.Core.Audio;

/// <summary>A request for music playback.</summary>
[StateGraph]
public abstract partial record MusicRequest
{
	/// <summary>
	/// The private constructor means only the nested records can derive from this type, so the
	/// request kinds stay fixed: play, stop, or change data set.
	/// </summary>
	private MusicRequest() { }

	/// <summary>Play a specific track.</summary>
	public sealed partial record PlayTrack(MusicTrack Track) : MusicRequest
	{
		internal override MusicTrack? TrackPlayed => Track;
	}

	/// <summary>Stop music playback.</summary>
	public sealed partial record StopMusic : MusicRequest
	{
		public StopMusic() { }

		internal override MusicTrack? TrackPlayed => null;
	}

	/// <summary>Change the active data set.</summary>
	public sealed partial record ChangeDataSet(MusicDataSet DataSet) : MusicRequest
	{
		/// <summary>
		/// A data set change names no track, so it reports none, the same as stopping.
		/// </summary>
		internal override MusicTrack? TrackPlayed => null;
	}

	/// <summary>The shared StopMusic instance.</summary>
	public static MusicRequest Stop { get; } = new StopMusic();

	/// <summary>Play the given track.</summary>
	public static MusicRequest SelectTrack(MusicTrack track) => new PlayTrack(track);

	/// <summary>Play the given track; if null, stop.</summary>
	public static MusicRequest SelectTrackOrStop(MusicTrack? track) =>
		track is { } ? new PlayTrack(track.Value) : Stop;

	/// <summary>Load a new data set.</summary>
	public static MusicRequest LoadDataSet(MusicDataSet dataSet) => new ChangeDataSet(dataSet);

	/// <summary>The track this request will play, or null if not track-related.</summary>
	internal abstract MusicTrack? TrackPlayed { get; }
}
