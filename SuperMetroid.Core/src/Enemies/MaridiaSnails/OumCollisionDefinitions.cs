using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.MaridiaSnails;

/// <summary>
/// The Oum's hitboxes for each of its frames. Its shell, a 32-pixel square about its centre, can
/// be pushed and shot without harm; while its jet fires, the jet's side of the shell burns Samus.
/// </summary>
internal static partial class OumCollisionDefinitions
{
    /// <summary>The harmless shell.</summary>
    private static readonly EnemyCollisionHitbox[] Shell =
        [new(-16, -16, 15, 15, OumReactions.NonDamagingTouch, OumReactions.Shot)];

    /// <summary>A jet blowing from the shell's left, then the rest of the shell.</summary>
    private static readonly EnemyCollisionHitbox[] JetOnLeft =
    [
        new(-16, -16, -1, 15, OumReactions.DamagingTouch, OumReactions.Shot),
        new(0, -16, 15, 15, OumReactions.NonDamagingTouch, OumReactions.Shot)
    ];

    /// <summary>A jet blowing from the shell's right, then the rest of the shell.</summary>
    private static readonly EnemyCollisionHitbox[] JetOnRight =
    [
        new(0, -16, 15, 15, OumReactions.DamagingTouch, OumReactions.Shot),
        new(-16, -16, -1, 15, OumReactions.NonDamagingTouch, OumReactions.Shot)
    ];

    /// <summary>
    /// Every Oum frame. An Oum facing left blows its jet out of its right side, and one facing
    /// right out of its left; hitboxes are tried in order, so the jet's box comes first.
    /// </summary>
    internal static EnemyFrameCollision<EnemyCollisionHitbox> Frames { get; } = Build();

    private static EnemyFrameCollision<EnemyCollisionHitbox> Build()
    {
        var frames = new EnemyFrameCollision<EnemyCollisionHitbox>();
        foreach (var frame in Enum.GetValues<EnemyFrameId>().Distinct())
        {
            var name = frame.ToString();
            if (!name.StartsWith("Oum", StringComparison.Ordinal))
            {
                continue;
            }

            frames.Add(frame, name.Contains("Jet", StringComparison.Ordinal)
                ? name.StartsWith("OumFacingLeft", StringComparison.Ordinal) ? JetOnRight : JetOnLeft
                : Shell);
        }

        return frames;
    }
}
