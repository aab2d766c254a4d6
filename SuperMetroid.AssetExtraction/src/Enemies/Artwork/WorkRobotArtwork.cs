using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Enemies.WorkRobots.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// The Work Robot's glowing tubes cycle through colour steps. Every step that shows a place carries the same four colours, so each
/// place has exactly one colouring.
/// </summary>
public sealed partial class WorkRobotPaletteCycle : IStateGraphNode
{
    /// <summary>
    /// Glow inks sit 9 past a group's first ink, so a group starting at ink 16 draws its tubes from
    /// ink 25.
    /// </summary>
    const int FirstGlowInk = 9;

    readonly InstalledColourRows steps;

    internal WorkRobotPaletteCycle(InstalledColourRows steps) => this.steps = steps;

    /// <summary>The four colours one place's tubes hold, shared by every step that shows that place.</summary>
    internal RgbColor[] GlowColours(WorkRobotGlowPlace place)
    {
        // Step indices double as rows of the installed colours, so each step whose cycle entry is
        // this place gives its colours 0 to 3.
        RgbColor[][] showing = Enumerable.Range(0, WorkRobotGlowAnimations.Cycle.Count)
            .Where(step => WorkRobotGlowAnimations.Cycle[step] == place)
            .Select(step => Enumerable.Range(0, 4).Select(colour => steps.Colour(step, colour)).ToArray())
            .ToArray();
        // A place no step shows throws rather than yielding no colours.
        if (showing.Length == 0) throw new InvalidDataException($"No Work Robot glow step shows {place}.");
        // Every showing step must match the first; otherwise one colouring could not stand for the
        // place across the cycle.
        if (showing.Any(colours => !colours.SequenceEqual(showing[0])))
            throw new InvalidDataException($"The Work Robot glow colour records for {place} differ; each place has one colouring.");
        return showing[0];
    }

    /// <summary>The shade a tube of that group is drawn with.</summary>
    internal SheetShade GlowShade(WorkRobotGlowPlace place, int firstInkOfGroup) => SheetShade.Run(
        WorkRobotShades.Glow(place), firstInkOfGroup + FirstGlowInk, GlowColours(place));
}

/// <summary>The Work Robot palette cycle file's name and format version.</summary>
public static partial class WorkRobotPaletteCycleFormat
{
    /// <summary>The cycle file's name in an application's data directory.</summary>
    public const string FileName = "work-robot-palette-cycle.json";

    /// <summary>The cycle file's format version.</summary>
    public const int Version = 1;
}

/// <summary>The Work Robot's palette definitions.</summary>
public static partial class WorkRobotPaletteDefinitions
{
    /// <summary>The colours one palette holds.</summary>
    public const int ColorCount = 4;
}
