namespace SuperMetroid.Core.Frontend.Title;

/// <summary>One title sequence card: the card, the text the type-writer shows, and the pacing.</summary>
public sealed partial record TitleCardDefinition(
    TitleCard Card,
    string Text,
    int OpeningFrames,
    int HoldFrames,
    TitleCardCue Ending) : IStateGraphNode;
