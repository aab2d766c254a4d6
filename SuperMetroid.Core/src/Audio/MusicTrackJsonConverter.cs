/*
 * Specializes the base converter for MusicTrack and passes it MusicTrackKeys.Installed.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Audio;

[StateGraph]
internal sealed partial class MusicTrackJsonConverter : InstalledKeyJsonConverter<MusicTrack>
{
	public MusicTrackJsonConverter()
		: base(MusicTrackKeys.Installed)
	{
	}
}
