/*
 * Pairs each Baby colouring phase with a fixed palette name and holds a checked sixteen-colour
 * palette per phase. The name lookup and the schema-order list are both built from one authored
 * array, so they agree in content and order. GameOverBabyPaint copies every supplied palette when
 * it is constructed, and Colours builds each result through Read.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.GameOver;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

/// <summary>Semantic Baby palette names in stable authored order.</summary>
internal static partial class GameOverBabyPaletteNames
{
    private static readonly GameOverBabyPaletteName[] Names =
    [
        new(GameOverBabyColouring.Idle, "Baby.Idle"),
        new(GameOverBabyColouring.ClosedCry, "Baby.ClosedCry"),
        new(GameOverBabyColouring.MiddleCry, "Baby.MiddleCry"),
        new(GameOverBabyColouring.OpenCry, "Baby.OpenCry"),
    ];

    /// <summary>
    /// ToDictionary throws if the array above lists a phase twice, which makes the type fail to
    /// initialise.
    /// </summary>
    private static readonly IReadOnlyDictionary<GameOverBabyColouring, string> NamesByPhase =
        Names.ToDictionary(entry => entry.Phase, entry => entry.Name);

    internal static IReadOnlyList<string> InSchemaOrder { get; } = [.. Names.Select(entry => entry.Name)];

    internal static string BabyPaletteName(GameOverBabyColouring palette) =>
        Ensure.Listed(NamesByPhase, palette, nameof(palette));
}

internal sealed partial class GameOverBabyPaint :
    IStateGraphNode
{
    private readonly Dictionary<GameOverBabyColouring, RgbColor[]> palettes;

    internal GameOverBabyPaint(IReadOnlyDictionary<GameOverBabyColouring, RgbColor[]> palettes)
    {
        this.palettes = new();
        // Each defined phase must be supplied with exactly sixteen colours or construction fails;
        // input keys outside the defined values are ignored.
        foreach (GameOverBabyColouring palette in Enum.GetValues<GameOverBabyColouring>())
        {
            if (!palettes.TryGetValue(palette, out RgbColor[]? entries) || entries.Length != 16)
                throw new InvalidDataException($"The game-over Baby's {palette} colours require sixteen colours.");
            // Copying keeps later edits to the caller's arrays out of the stored palettes.
            this.palettes.Add(palette, entries.ToArray());
        }
    }

    internal RgbColor[] Colours(GameOverBabyColouring palette)
    {
        // A fresh array per call lets callers change the result without touching stored colours.
        var colours = new RgbColor[16];
        for (int color = 0; color < colours.Length; color++)
            colours[color] = Read(palette, color);
        return colours;
    }

    internal RgbColor Read(GameOverBabyColouring palette, int color)
    {
        if (!palettes.TryGetValue(palette, out RgbColor[]? entries))
            throw new ArgumentOutOfRangeException(nameof(palette));
        // The uint cast turns a negative index such as -1 into 4294967295, so this one test
        // rejects negatives and anything from 16 up.
        if ((uint)color >= 16)
            throw new ArgumentOutOfRangeException(nameof(color));
        return entries[color];
    }
    
}

internal sealed partial record GameOverBabyPaletteName(GameOverBabyColouring Phase, string Name) : IStateGraphNode;
