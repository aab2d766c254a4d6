/*
 * Declares the file select map's outcomes, entry and navigation phases, glow modes and room
 * content choices.
 */
namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// Load starts at 1, so a zero value names no outcome.
/// </summary>
public enum FileSelectMapOutcome
{
    Load = 1,
    Options
}

public enum FileSelectMapEntryPhase
{
    BlackHold,
    Revealing,
    Complete
}

public enum FileSelectMapNavigationPhase
{
    Area,
    PreparingWindow,
    ExpandingWindow,
    InitializingRoom,
    Room,
    AreaReturnRequested,
    OptionsRequested,
    LoadRequested
}

public enum AreaMapBackgroundGlow
{
    WholeScreen,
    ForegroundOnly
}

public enum RoomMapContent
{
    Scene,
    FrameOnly
}
