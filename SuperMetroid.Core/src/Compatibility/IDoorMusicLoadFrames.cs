namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The frames the host counts while a door's music data set loads; InstantDoorMusicLoad counts none.
/// </summary>
public interface IDoorMusicLoadFrames
{
    int FramesCountedDuringMusicLoad();
}
