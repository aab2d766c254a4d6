namespace SuperMetroid.Core.Frontend.Title;

/// <summary>One frame of a title card's type-writer: the card, and how many of its text's letters are shown.</summary>
public readonly partial record struct TitleCardTyping(TitleCard Card, int Letters) : IStateGraphNode;
