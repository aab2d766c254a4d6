/*
 * Looks up an extended enemy frame's draw components in a catalog's selection. Frames that
 * CommonEnemyEmptyFrames reports as empty yield an empty sequence without a lookup. TryGetDisplay
 * first follows DisplayFrames to a substitute frame, falls back to the frame's own components, and
 * reports a frame found nowhere as false.
 */
using System;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;

namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class EnemyExtendedFrames
{
    internal static ReadOnlyMemory<EnemyExtendedDrawComponent>? ComponentsOf(
        EnemyExtendedFrameCatalog catalog,
        EnemyFrameId frame)
    {
        if (CommonEnemyEmptyFrames.IsEmpty(frame))
        {
            return ReadOnlyMemory<EnemyExtendedDrawComponent>.Empty;
        }

        // Null, rather than empty, marks a frame missing from Frames, so callers can tell it apart
        // from an empty frame.
        return catalog.selection.Frames.TryGetValue(frame, out var components)
            ? new ReadOnlyMemory<EnemyExtendedDrawComponent>(components)
            : null;
    }

    private static ReadOnlyMemory<EnemyExtendedDrawComponent>? DisplayedComponentsOf(
        EnemyExtendedFrameCatalog catalog,
        EnemyFrameId frame)
    {
        // If DisplayFrames maps to a frame that Frames lacks, this falls back to the requested
        // frame's own components.
        return catalog.selection.DisplayFrames.TryGetValue(frame, out var displayed) &&
               catalog.selection.Frames.TryGetValue(displayed, out var components)
            ? new ReadOnlyMemory<EnemyExtendedDrawComponent>(components)
            : ComponentsOf(catalog, frame);
    }

    internal static bool TryGetDisplay(
        EnemyExtendedFrameCatalog catalog,
        EnemyFrameId frame,
        out ReadOnlyMemory<EnemyExtendedDrawComponent> components)
    {
        var displayed = DisplayedComponentsOf(catalog, frame);
        if (displayed is { } found)
        {
            components = found;
            return true;
        }

        components = default;
        return false;
    }
}
