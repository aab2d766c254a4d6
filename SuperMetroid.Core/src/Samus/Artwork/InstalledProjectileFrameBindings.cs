/*
 * Maps every projectile frame either to a sprite or to no picture at all, and answers lookups from
 * that mapping. The constructor checks that each frame falls in exactly one of the two sets and
 * that neither holds an extra key. Resolve returns null for a frame with no picture and otherwise
 * the frame's sprite.
 */
using SuperMetroid.Core.Samus.Projectiles;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>Resolves a gameplay projectile's visual frame from catalogue-owned artwork.</summary>
public sealed partial class InstalledProjectileFrameBindings : IStateGraphNode
{
    private readonly Dictionary<SamusProjectileFrameId, ProjectileSpriteId> sprites;
    private readonly IReadOnlySet<SamusProjectileFrameId> unpictured;

    internal InstalledProjectileFrameBindings(
        Dictionary<SamusProjectileFrameId, ProjectileSpriteId> sprites,
        IReadOnlySet<SamusProjectileFrameId> unpictured)
    {
        Ensure.NotNull(sprites);
        Ensure.NotNull(unpictured);
        // If a frame is in both sets or in neither, the constructor throws.
        var frames = Enum.GetValues<SamusProjectileFrameId>();
        foreach (var frame in frames)
            if (sprites.ContainsKey(frame) == unpictured.Contains(frame))
                throw new ArgumentException($"Projectile frame {frame} needs exactly one of an installed composition or none.", nameof(sprites));
        // The loop above proves each defined frame is counted once, so any surplus here comes from
        // keys that are not defined frames. For example, five frames with four sprites and two
        // unpictured entries gives a surplus of one.
        if (sprites.Count + unpictured.Count != frames.Length)
            throw new ArgumentException(
                $"{sprites.Count + unpictured.Count - frames.Length} installed bindings bind no projectile frame.", nameof(sprites));
        this.sprites = sprites;
        this.unpictured = unpictured;
    }

    /// <summary>
    /// A frame missing from both sets cannot occur after the constructor's checks, but a key
    /// outside the dictionary would make the indexer throw.
    /// </summary>
    internal ProjectileSpriteId? Resolve(SamusProjectileFrameId frame)
        => unpictured.Contains(frame) ? null : sprites[frame];
}
