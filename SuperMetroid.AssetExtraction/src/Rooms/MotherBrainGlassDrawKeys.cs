using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.MotherBrain;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The keys of the glass's phases.</summary>
internal static partial class MotherBrainGlassDrawKeys
{
    /// <summary>
    /// Eleven glass phases, each with its own string. A repeated enum key here overwrites the
    /// earlier entry instead of throwing, so one phase would lose its key.
    /// </summary>
    /// <summary>The glass frames in the order the installed file lists them: from whole to cleared.</summary>
    internal static IReadOnlyList<MotherBrainGlassDraw> Order { get; } = EnumOrder.Values<MotherBrainGlassDraw>();

    internal static InstalledKeys<MotherBrainGlassDraw> Installed { get; } = new(new Dictionary<MotherBrainGlassDraw, string>
    {
        [MotherBrainGlassDraw.Initial] = "initial",
        [MotherBrainGlassDraw.PaneCracked] = "pane-cracked",
        [MotherBrainGlassDraw.PaneCrackedThrough] = "pane-cracked-through",
        [MotherBrainGlassDraw.PaneTransition] = "pane-transition",
        [MotherBrainGlassDraw.PaneShifted] = "pane-shifted",
        [MotherBrainGlassDraw.PaneShiftedCrumbling] = "pane-shifted-crumbling",
        [MotherBrainGlassDraw.PaneShiftedEmptying] = "pane-shifted-emptying",
        [MotherBrainGlassDraw.RimBuckling] = "rim-buckling",
        [MotherBrainGlassDraw.RimBursting] = "rim-bursting",
        [MotherBrainGlassDraw.RimGone] = "rim-gone",
        [MotherBrainGlassDraw.Cleared] = "cleared",
    });
}
