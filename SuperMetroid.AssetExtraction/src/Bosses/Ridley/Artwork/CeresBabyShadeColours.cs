/*
 * Stores a required colour array for each of four Ceres Baby shades, and Of returns the array that
 * matches a given shade.
 */
namespace SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;

using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;

internal sealed partial record CeresBabyShadeColours
{
    public required RgbColor[] Resting { get; init; }

    public required RgbColor[] HorizontalSquish { get; init; }

    public required RgbColor[] Round { get; init; }

    public required RgbColor[] VerticalSquish { get; init; }

    /// <summary>
    /// Returns the stored array itself, not a copy; any shade value outside the four named cases
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    internal RgbColor[] Of(CeresBabyShade shade) => shade switch
    {
        CeresBabyShade.Resting => Resting,
        CeresBabyShade.HorizontalSquish => HorizontalSquish,
        CeresBabyShade.Round => Round,
        CeresBabyShade.VerticalSquish => VerticalSquish,
        _ => throw new ArgumentOutOfRangeException(nameof(shade), shade, "Undefined Ceres Baby shade.")
    };
}
