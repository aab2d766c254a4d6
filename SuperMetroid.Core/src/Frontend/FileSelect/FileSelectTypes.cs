/*
 * Declares the file select menu's outcomes, items, save changes, copy routes, answers, cursor
 * pages, data modes and helmet animation.
 */
namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// NewGame starts at 1, so Title is 2 and zero names no outcome.
/// </summary>
public enum FileSelectMenuOutcome
{
    NewGame = 1,

    /// <summary>Back to the title screen.</summary>
    Title
}

public enum FileSelectItem
{
    SlotA,
    SlotB,
    SlotC,
    Copy,
    Clear,
    Exit
}

public enum FileSelectSaveChange
{
    None,
    Copied,
    Cleared
}

/// <summary>
/// Six routes: each ordered pair of the three slot letters, with no letter paired with itself.
/// </summary>
enum FileCopyRoute
{
    AToB,
    AToC,
    BToA,
    BToC,
    CToA,
    CToB
}

enum FileSelectConfirmationAnswer
{
    Undecided,
    Declined,
    Accepted
}

enum FileSelectCursorPage
{
    Main,
    DataManagement
}

enum FileSelectDataMode
{
    Copy,
    Clear
}

enum FileSelectHelmetFrame
{
    TurnedAway,
    Turning,
    ShineLeft,
    ShineLeftOfMiddle,
    ShineRightOfMiddle,
    ShineRight,
    SparkleTall,
    SparkleWide
}

enum FileSelectHelmetSegment
{
    Turn
}
