using System.Collections.Generic;
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The reserve arrow's colours: one solid pair, and one pair per pulse phase, painted into palette group
/// <see cref="BevelGroup"/>.
/// </summary>
public sealed partial class PauseReserveArrowColours : IStateGraphNode
{
    /// <summary>
    /// The palette group the arrow's colours sit in.
    /// </summary>
    private const int BevelGroup = 6;

    /// <summary>
    /// The arrow's shade entry within its group.
    /// </summary>
    private const int ShadeColour = 6;

    /// <summary>
    /// The arrow's light entry within its group.
    /// </summary>
    private const int LightColour = 11;

    /// <summary>
    /// Colours per palette group.
    /// </summary>
    private const int GroupColours = 16;

    /// <summary>
    /// Every pulse phase's colours, frame <c>i</c> at index <c>i</c>, length
    /// <see cref="PauseReserveArrowPulseFrame.All.Count"/>.
    /// </summary>
    private readonly ReserveArrowColors[] pulse;

    /// <summary>
    /// Takes the solid pair and the pulse's colours.
    /// </summary>
    /// <param name="solidShade">The solid pair's shade entry.</param>
    /// <param name="solidLight">The solid pair's light entry.</param>
    /// <param name="arrowFrames">Every pulse phase's colours, frame <c>i</c> at index <c>i</c>,
    /// length <see cref="PauseReserveArrowPulseFrame.All.Count"/>.</param>
    internal PauseReserveArrowColours(
        RgbColor solidShade, RgbColor solidLight, ReserveArrowColors[] arrowFrames)
    {
        Ensure.NotNull(arrowFrames, nameof(arrowFrames));
        // A wrong phase count fails here, so Pulse always indexes a table of exactly
        // PauseReserveArrowPulseFrame.All.Count entries.
        if (arrowFrames.Length != PauseReserveArrowPulseFrame.All.Count)
        {
            throw new InvalidDataException(
                $"The reserve arrow's pulse needs {PauseReserveArrowPulseFrame.All.Count} phases of colours, not " +
                $"{arrowFrames.Length}.");
        }

        Solid = new ReserveArrowColors(solidShade, solidLight);
        // The spread copies the array, so later changes to the caller's arrowFrames cannot alter
        // the pulse colours.
        pulse = [.. arrowFrames];
    }

    /// <summary>
    /// The arrow's colours when it is solid.
    /// </summary>
    internal ReserveArrowColors Solid
    {
        get;
    }

    /// <summary>
    /// The arrow's colours at one pulse phase.
    /// </summary>
    /// <param name="frame">Which phase.</param>
    /// <returns>The colours the phase assigns.</returns>
    internal ReserveArrowColors Pulse(PauseReserveArrowPulseFrame frame) => pulse[frame.Frame];

    /// <summary>
    /// Every shade the arrow can draw in: the solid frame, and one per pulse phase.
    /// </summary>
    /// <returns>The shades, the solid frame first, then in phase order.</returns>
    internal IEnumerable<SheetShade> Shades()
    {
        // Each shade repaints flat palette indices group × 16 + entry: 6 × 16 + 6 = 102 for shade,
        // 6 × 16 + 11 = 107 for light. The solid shade comes first, then the phases.
        yield return Shade(PauseReserveArrowShades.Solid, Solid);
        // The phases come in the order of PauseReserveArrowPulseFrame.All, one shade each, which
        // gives Count + 1 shades in all.
        foreach (PauseReserveArrowPulseFrame frame in PauseReserveArrowPulseFrame.All)
        {
            yield return Shade(PauseReserveArrowShades.Pulse(frame), Pulse(frame));
        }
    }

    /// <summary>
    /// One shade repainting the arrow's shade entry to <paramref name="colours"/>'s shade and its light entry to the
    /// same's light.
    /// </summary>
    /// <param name="shade">The frame being coloured.</param>
    /// <param name="colours">The colours it paints.</param>
    /// <returns>A shade repainting the arrow's shade and light entries.</returns>
    private static SheetShade Shade(PictureShade shade, ReserveArrowColors colours) => SheetShade.Of(
        shade,
        new Dictionary<int, RgbColor>
        {
            [BevelGroup * GroupColours + ShadeColour] = colours.Shade,
            [BevelGroup * GroupColours + LightColour] = colours.Light,
        });
}
