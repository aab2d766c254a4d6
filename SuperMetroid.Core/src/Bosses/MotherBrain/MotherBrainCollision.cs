using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The collision every frame of Mother Brain has, component by component.
/// </summary>
internal static partial class MotherBrainCollision
{
    /// <summary>Every frame's collision, keyed by the frame. Every frame has some.</summary>
    private static Dictionary<EnemyFrameId, EnemyCollisionComponent[]> Components { get; } =
        EnemyHitboxReactionCheck.Checked(
            MotherBrainCollisionDefinitions.FrameComponents,
            MotherBrainCollisionDefinitions.FrameComponents.Values.SelectMany(components => components)
                .SelectMany(component => component.Hitboxes),
            "Mother Brain's body",
            [EnemyReaction.Ignore, MotherBrainReactions.HeadTouch],
            [MotherBrainReactions.BodyShot, MotherBrainReactions.HeadShot]);

    /// <summary>The collision of the frame on screen; no frame shown has none.</summary>
    internal static ReadOnlySpan<EnemyCollisionComponent> ComponentsAt(EnemyFrameId? frame) =>
        frame is { } shown
            ? Components.TryGetValue(shown, out var components)
                ? components
                : throw new InvalidDataException($"Mother Brain has no frame {frame} with hitboxes.")
            : [];
}
