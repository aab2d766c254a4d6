using System.Collections.Frozen;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// Where each animated object's pictures sit in VRAM while it animates.
/// </summary>
internal static partial class AnimatedTileVramDestinations
{
    /// <param name="animatedObject">One of the objects the port pictures.</param>
    /// <exception cref="InvalidOperationException">
    /// <paramref name="animatedObject"/> has no destination the port pictures, or it is not a
    /// defined <see cref="BlockAnimation"/>.
    /// </exception>
    internal static ushort WordOf(BlockAnimation animatedObject)
    {
        // Both an undefined value and a defined one with no entry miss here; the check below only
        // chooses the message.
        if (!AnimatedTileVramDestinationDefinitions.Destinations.ContainsKey(animatedObject))
        {
            // The two failures deserve different text: "animation we do not port" and "outside the
            // enumeration" are opposite situations, and a message that says the one says nothing about the
            // other.
            if (!Enum.IsDefined(animatedObject))
            {
                throw new InvalidOperationException(
                    $"Undefined {nameof(BlockAnimation)} {animatedObject}.");
            }

            throw new InvalidOperationException(
                $"Animated-tile object {animatedObject} copies no frames the port pictures.");
        }

        // The key was found above, so this indexer cannot throw KeyNotFoundException.
        return AnimatedTileVramDestinationDefinitions.Destinations[animatedObject];
    }
}
