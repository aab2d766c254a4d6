using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Title;

/// <summary>
/// The title sequence cards, in order: "1994", "NINTENDO", "PRESENTS" and "METROID 3", with their text, pacing and ending cues.
/// </summary>
internal static partial class TitleCardDefinitions
{
    /// <summary>The frames each letter of a card's text dwells, while the type-writer is revealing it.</summary>
    internal const int LetterFrames = 8;

    /// <summary>The typing's scroll.</summary>
    internal static readonly Offset16<ScreenPixels> TypedScroll = Offset16<ScreenPixels>.Of(-8, 0);

    /// <summary>The "1994" card: waits, types, holds, then starts the lower pan.</summary>
    internal static readonly TitleCardDefinition Year = new(
        TitleCard.Year,
        "1994",
        OpeningFrames: 60,
        HoldFrames: 45,
        Ending: TitleCardCue.StartLowerPan);

    /// <summary>The "NINTENDO" card: types, holds, then starts the upper pan.</summary>
    internal static readonly TitleCardDefinition Nintendo = new(
        TitleCard.Nintendo,
        "NINTENDO",
        OpeningFrames: 0,
        HoldFrames: 45,
        Ending: TitleCardCue.StartUpperPan);

    /// <summary>The "PRESENTS" card: types, holds, then starts the downward pan.</summary>
    internal static readonly TitleCardDefinition Presents = new(
        TitleCard.Presents,
        "PRESENTS",
        OpeningFrames: 0,
        HoldFrames: 45,
        Ending: TitleCardCue.StartDownwardPan);

    /// <summary>The "METROID 3" card: types, holds, then starts the final zoom.</summary>
    internal static readonly TitleCardDefinition MetroidThree = new(
        TitleCard.MetroidThree,
        "METROID 3",
        OpeningFrames: 0,
        HoldFrames: 120,
        Ending: TitleCardCue.StartFinalZoom);
}
