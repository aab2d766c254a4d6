namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The animation a room shows for one fired direction of a Murder Beam,
/// found by the direction itself; a direction without an entry is bad data.
/// </summary>
public sealed partial class MurderBeamDirectionAnimations<TDirection, TAnimation> : IStateGraphNode
    where TAnimation : struct
{
    private readonly IReadOnlyDictionary<TDirection, TAnimation?> _animations;

    public MurderBeamDirectionAnimations(
        IReadOnlyDictionary<TDirection, TAnimation?> animations) =>
        _animations = Ensure.NotNull(animations, nameof(animations));

    public TAnimation? Animation(TDirection direction)
    {
        // A direction stored with a null value returns null without throwing. Only a missing key
        // counts as bad data.
        if (!_animations.TryGetValue(direction, out TAnimation? animation))
        {
            throw new System.IO.InvalidDataException(
                $"The Murder Beam fired {direction} reads a damage value as its animation.");
        }

        return animation;
    }
}
