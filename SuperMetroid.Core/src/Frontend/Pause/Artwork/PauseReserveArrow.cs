/*
 * Supplies the pause screen's reserve arrow shades: 32 pulse frames, one chosen from a frame
 * counter through a cadence table and mapped to a frame of the pulse picture, plus one solid
 * shade.
 */
namespace SuperMetroid.Core.Frontend.Pause.Artwork;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

public readonly partial record struct PauseReserveArrowPulseFrame
{
    private PauseReserveArrowPulseFrame(int frame) => Frame = frame;

    public int Frame { get; }

    public static IReadOnlyList<PauseReserveArrowPulseFrame> All { get; } =
        [.. Enumerable.Range(0, 32)
            .Select(frame => new PauseReserveArrowPulseFrame(frame))];

    /// <summary>
    /// The counter is cast to int for the cadence lookup, and the step it returns indexes All, so
    /// it has to fall between 0 and 31.
    /// </summary>
    internal static PauseReserveArrowPulseFrame PacedBy(ShortFrameCount frameCount) =>
        All[PauseCadenceDefinitions.ReserveArrowPulseFrame.StepAt((int)frameCount)];
}

public static partial class PauseReserveArrowShades
{
    public static PictureShade Pulse(PauseReserveArrowPulseFrame frame) =>
        new("PauseReserveArrowPulse", frame.Frame);
    public static PictureShade Solid { get; } = new("PauseReserveArrowSolid", 0);
}
