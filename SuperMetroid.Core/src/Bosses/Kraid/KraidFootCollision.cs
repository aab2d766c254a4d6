/*
 * Turns the foot's table of offsets into collision components, one per offset and all with the
 * same hitboxes, then moves them by where the shown pose is placed.
 */
namespace SuperMetroid.Core.Bosses.Kraid;

using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

internal static partial class KraidFootCollision
{
    static readonly Dictionary<EnemyFrameId, ImmutableArray<KraidCollisionComponent>> PictureComponents =
        KraidFootCollisionDefinitions.ComponentOffsets.ToDictionary(
            entry => entry.Key,
            entry => entry.Value
                .Select(offset => new KraidCollisionComponent(
                    offset, KraidFootCollisionDefinitions.SharedHitboxes))
                .ToImmutableArray());

    internal static bool TryGetComponents(
        KraidPartPose? pose,
        out ImmutableArray<KraidCollisionComponent> components)
    {
        if (pose is KraidPartPose shown
            && PictureComponents.TryGetValue(shown.Picture, out ImmutableArray<KraidCollisionComponent> pictureComponents))
        {
            // Each call builds fresh components with `with`, so the stored ones keep offsets
            // relative to the picture and are never shifted twice.
            components = pictureComponents
                .Select(component => component with { Offset = component.Offset + shown.Placement })
                .ToArray()
                .ToImmutableArray();
            return true;
        }

        // A null pose, or a picture with no entry, gives an empty array and false.
        components = [];
        return false;
    }
};
