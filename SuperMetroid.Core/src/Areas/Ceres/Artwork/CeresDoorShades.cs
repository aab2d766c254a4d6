using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Areas.Ceres.Artwork;

[StateGraph]
internal static partial class CeresDoorShades
{
    /// <summary>
    /// Doors use the normal shade, or the escaping shade during the escape.
    /// </summary>
    internal static PictureShade Normal { get; } = new("ceres-door-normal");
    internal static PictureShade Escaping { get; } = new("ceres-door-escaping");

    /// <summary>
    /// Static initialisers run in textual order. Normal and Escaping must stay above these lines,
    /// or Shaded would receive null.
    /// </summary>
    internal static PictureShading InNormalColours { get; } = PictureShading.Shaded(Normal);
    internal static PictureShading InEscapingColours { get; } = PictureShading.Shaded(Escaping);

    /// <summary>
    /// The name of the elevator room's glow shade effect.
    /// </summary>
    internal const string ElevatorRoomGlowEffect = "ceres-elevator-room-glow";

    /// <summary>How many steps the glow's cycle has.</summary>
    internal const int ElevatorRoomGlowSteps = 8;

    /// <summary>The shade the elevator room glow is, at <paramref name="step"/> of its cycle.</summary>
    /// <param name="step">The step of the cycle, 0 through 7.</param>
    internal static PictureShade ElevatorRoomGlow(int step) =>
        new(ElevatorRoomGlowEffect, Ensure.BetweenInclusive(0, ElevatorRoomGlowSteps - 1, step, nameof(step)));
}
