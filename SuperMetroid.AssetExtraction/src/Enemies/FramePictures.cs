using System;
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The named pictures one enemy's frame collection can refer to: the pictures its own artwork
/// sheet defines, and the blank-sheet slots its routines alias onto others.
/// </summary>
/// <param name="Name">The name of the frame collection.</param>
/// <param name="Sources">The named sources, indexed by position.</param>
/// <param name="Changes">The look change each named picture carries.</param>
/// <param name="Blank">The blank-sheet slots a routine can still refer to.</param>
internal sealed partial record FramePictures(
    string Name,
    IReadOnlyList<SheetFrameSource> Sources,
    IReadOnlyList<FrameLookChange> Changes,
    IReadOnlyList<string> Blank)
{
    /// <summary>
    /// The corpse picture placements, by name.
    /// </summary>
    public IReadOnlyDictionary<string, CorpsePicturePlacement> Corpses { get; init; } =
        new Dictionary<string, CorpsePicturePlacement>(StringComparer.Ordinal);
}
