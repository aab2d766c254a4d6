/*
 * Maps each Dachora colour phase to an effect name, then pairs that name with an animation frame
 * to build a picture shade.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Animals.Artwork;

internal static partial class DachoraShades
{
    internal static IReadOnlyDictionary<DachoraColourPhase, string> Effects { get; } =
        new Dictionary<DachoraColourPhase, string>
        {
            [DachoraColourPhase.Default] = "dachora-normal",
            [DachoraColourPhase.Speed] = "dachora-speed",
            [DachoraColourPhase.Shine] = "dachora-shine",
        };

    /// <summary>
    /// A phase missing from Effects makes the dictionary indexer throw KeyNotFoundException.
    /// </summary>
    internal static PictureShade Of(DachoraColourPhase phase, int frame) =>
        new(Effects[phase], frame);
}
