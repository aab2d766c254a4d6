/*
 * JSON converter for MusicDataSet values built on the keys in MusicDataSetKeys.
 */
namespace SuperMetroid.Core.Audio;

[StateGraph]
sealed partial class MusicDataSetJsonConverter : InstalledKeyJsonConverter<MusicDataSet>
{
    public MusicDataSetJsonConverter() : base(MusicDataSetKeys.Installed) { }
}
