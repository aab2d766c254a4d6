/*
 * Resolves a Dachora colour from one of three installed colour tables, chosen by palette phase.
 * The default phase has a single frame, while the speed and shine phases are indexed by frame and
 * colour.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Animals;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

public sealed partial class DachoraColorCatalog : IStateGraphNode
{
    private readonly InstalledColourRows normal;
    private readonly InstalledColourRows speed;
    private readonly InstalledColourRows shine;

    internal DachoraColorCatalog(RgbColor[] normal, RgbColor[][] speed, RgbColor[][] shine)
    {
        this.normal = new(normal, 16, "Dachora normal");
        this.speed = new(speed, 4, 16, "Dachora speed");
        this.shine = new(shine, 4, 16, "Dachora shine");
    }

    /// <summary>
    /// The default phase accepts only frame 0, and any other frame throws here rather than being
    /// passed on. An undefined phase value also throws. For speed and shine, the frame and colour
    /// checks are left to their rows.
    /// </summary>
    public RgbColor Resolve(DachoraColourPhase phase, int frame, int color)
        => phase switch
        {
            DachoraColourPhase.Default when frame == 0 => normal.Colour(color),
            DachoraColourPhase.Default => throw new ArgumentOutOfRangeException(nameof(frame), $"Dachora phase {phase} has no frame {frame}."),
            DachoraColourPhase.Speed => speed.Colour(frame, color),
            DachoraColourPhase.Shine => shine.Colour(frame, color),
            _ => throw new ArgumentOutOfRangeException(nameof(phase), phase, "Undefined Dachora palette phase."),
        };
}
