using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>
/// The Baby Metroid's colours: the eight frames of its normal cycle, four colours each, and the
/// sixteen-colour palettes it turns its prey and itself to.
/// </summary>
public sealed partial class BabyMetroidColorCatalog
{
    private readonly RgbColor[][] normal;
    private readonly Dictionary<BabyMetroidColorTarget, RgbColor[]> targets;

    internal BabyMetroidColorCatalog(RgbColor[][] normal, IReadOnlyDictionary<BabyMetroidColorTarget, RgbColor[]> targets)
    {
        if (Ensure.NotNull(normal).Length != BabyMetroidColorDefinitions.NormalFrameCount
            || normal.Any(frame => frame?.Length != BabyMetroidColorDefinitions.NormalColorsPerFrame))
            throw new InvalidDataException("The Baby Metroid's normal cycle needs eight frames of four colours.");
        this.targets = Enum.GetValues<BabyMetroidColorTarget>().ToDictionary(target => target, target =>
            Ensure.NotNull(targets).TryGetValue(target, out var colours) && colours?.Length == BabyMetroidColorDefinitions.TargetColorCount
                ? colours
                : throw new InvalidDataException($"The Baby Metroid's {target} palette needs {BabyMetroidColorDefinitions.TargetColorCount} colours."));
        this.normal = normal;
    }

    /// <summary>Colour <paramref name="colour"/> of frame <paramref name="step"/> of the normal cycle.</summary>
    public RgbColor NormalColor(int step, int colour) =>
        normal[Ensure.BetweenInclusive(0, normal.Length - 1, step)][Ensure.BetweenInclusive(0, BabyMetroidColorDefinitions.NormalColorsPerFrame - 1, colour)];

    /// <summary>Colour <paramref name="colour"/> of a target palette.</summary>
    public RgbColor TargetColor(BabyMetroidColorTarget target, int colour) =>
        Ensure.Listed(targets, target)[Ensure.BetweenInclusive(0, BabyMetroidColorDefinitions.TargetColorCount - 1, colour)];
}
