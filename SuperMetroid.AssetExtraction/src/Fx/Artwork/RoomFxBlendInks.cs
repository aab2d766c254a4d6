/*
 * Holds the checked ink arrays for room-FX palette blends and hands them out by tint. The
 * constructor checks the incoming dictionary against the documented id set and keeps private
 * copies of its arrays. Inks reads from those copies and answers None by itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Fx.Artwork;

/// <summary>Blend inks consumed by room-FX presentation after palette extraction has persisted them.</summary>
public sealed partial class RoomFxBlendInks : IStateGraphNode
{
    private readonly Dictionary<RoomEffectTint, RgbColor[]> inks;

    internal RoomFxBlendInks(Dictionary<RoomEffectTint, RgbColor[]> inks)
    {
        // Each documented id must be present with exactly ColorCount (3) entries. A missing key,
        // or an array of 2 or 4 colours, throws.
        foreach (RoomEffectTint selection in RoomFxPaletteBlendDocumentRules.Ids)
        {
            if (!inks.TryGetValue(selection, out RgbColor[]? value) || value.Length != RoomFxPaletteBlendDefinitions.ColorCount)
                throw new InvalidDataException($"Room-FX blend {selection} requires {RoomFxPaletteBlendDefinitions.ColorCount} inks.");
        }

        // Every documented id is known to be present by now, so a larger count can only come from
        // extra keys, and those are rejected.
        if (inks.Count != RoomFxPaletteBlendDocumentRules.Ids.Count())
            throw new InvalidDataException("Room-FX blends hold only the eight authored selections.");

        // Each array is cloned, so later edits to the caller's arrays cannot change the stored
        // inks.
        this.inks = inks.ToDictionary(pair => pair.Key, pair => (RgbColor[])pair.Value.Clone());
    }

    internal IReadOnlyList<RgbColor> Inks(RoomEffectTint selection)
    {
        // None is answered without a lookup and yields one black entry rather than ColorCount
        // entries.
        if (selection == RoomEffectTint.None)
            return new[] { RgbColor.Black };
        if (!inks.TryGetValue(selection, out RgbColor[]? value))
            throw new InvalidDataException($"Room-FX palette blend {selection} is not an authored retail selection.");

        return value;
    }
}
