/*
 * Gives each animation step a frame length, defaulting to 1, and shot-pause flags.
 */
namespace SuperMetroid.Core.Samus.Poses;

partial record SamusPoseAnimationStep : IStateGraphNode
{
    public int DurationFrames { get; init; } = 1;
    public bool ShotAnimationPaused { get; init; }
    public bool ShotCooldownPaused { get; init; }
}
