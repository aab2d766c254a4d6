namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// Letters typed so far, 1 to LetterCount; Shows picks which caption is drawn.
/// </summary>
internal readonly partial record struct SpaceColonyCaptionTyping(int Letters, SpaceColonyCaptionText Shows) : IStateGraphNode;
