/*
 * Builds every combination that picks one look from each frame look change, in list order, and
 * turns each combination into a picture name for a frame through EncounterLook.PictureName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class FrameLookPictures
{
    internal static IEnumerable<IReadOnlyList<EncounterLook>> Combinations(IReadOnlyList<FrameLookChange> changes)
    {
        Ensure.NotNull(changes, nameof(changes));
        // Seeding with one empty combination makes no changes yield a single empty combination.
        IEnumerable<IReadOnlyList<EncounterLook>> each = [Array.Empty<EncounterLook>()];
        foreach (var change in changes)
        {
            // Each pass multiplies the count: changes with 2 and 3 looks give 6 lists, and a
            // change with no looks leaves none.
            each = [.. each.SelectMany(earlier => change.Looks.Select<string, IReadOnlyList<EncounterLook>>(look =>
                [.. earlier, new EncounterLook(change.Encounter, look)]))];
        }

        return each;
    }

    internal static IEnumerable<string> Names(string frame, IReadOnlyList<FrameLookChange> changes)
    {
        return Combinations(changes)
            .Select(combination => EncounterLook.PictureName(frame, combination));
    }
}
