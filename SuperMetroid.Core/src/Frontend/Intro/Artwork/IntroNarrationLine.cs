/*
 * One row-tagged line of narration text, where both values must be set in the initializer.
 */
namespace SuperMetroid.Core.Frontend.Intro.Artwork;

public sealed partial record IntroNarrationLine : IStateGraphNode
{
    public required int     Row     { get; init; }
    public required string  Text    { get; init; }
}
