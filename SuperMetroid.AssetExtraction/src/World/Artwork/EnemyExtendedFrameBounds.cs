using SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Draygon.Artwork;
using SuperMetroid.Core.Bosses.Phantoon.Artwork;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>
/// Bounds of enemy frames whose artwork extends past the eight sprite components most frames hold,
/// and of frames staged on PPU BG2 only.
/// </summary>
internal static partial class EnemyExtendedFrameBounds
{
    /// <summary>Gets whether <paramref name="frame" /> stages its artwork on PPU BG2.</summary>
    internal static bool IsBg2Only(EnemyFrameName frame)
    {
        // Frames in neither the Phantoon nor the Draygon body-layer set return false.
        return PhantoonBodyLayerFrameDefinitions.Frames.Contains(frame.Frame)
            || DraygonBodyLayerFrameDefinitions.Frames.Contains(frame.Frame);
    }

    /// <summary>Gets the sprite components <paramref name="frame" />'s artwork may occupy.</summary>
    internal static int MaximumSpriteComponents(EnemyFrameName frame)
    {
        // Crocomire skeleton frames get 13, also the bound the skeleton run declares in FamilyRuns,
        // so the two must change together. Other frames take the bound their run declares (10 for
        // the Mother Brain body).
        return CrocomireSkeletonVisualDefinitions.IsFrame(frame.Frame)
            ? 13
            : EnemyExtendedFrameFamilies.RunOf(frame.Frame).MaximumComponents;
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyExtendedFrameBounds))) return;
        __registry.Name(typeof(EnemyExtendedFrameBounds), new StateGraphName("SuperMetroid.AssetExtraction.World.Artwork.EnemyExtendedFrameBounds"));
    }
}
