using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// Behaviour-neutral draw parameters for the native Morph Ball Eye beam cone.
/// </summary>
/// <remarks>
/// The Y axis is inverted because Super Metroid room coordinates use screen space, where increasing Y is downward.
/// </remarks>
[StateGraph]
public readonly partial record struct MorphBallEyeBeamCone(
    MorphBallEyeBeamPhase Phase,
    Position16<RoomPixels> Origin,
    RotationAngle Angle,
    TrigonometryAngle AngularWidth,
    RgbColor Color)
{
    /// <summary>
    /// Gets the draw phase; a <see cref="MorphBallEyeBeamPhase.PendingInitialization"/> beam is not drawn.
    /// </summary>
    public MorphBallEyeBeamPhase Phase { get; init; } = Phase;
    /// <summary>
    /// Gets the beam origin in room pixels.
    /// </summary>
    public Position16<RoomPixels> Origin { get; init; } = Origin;
    /// <summary>
    /// Gets the beam direction. In SNES angle space, zero is up and the value grows clockwise; on screen Y, sine is negated.
    /// </summary>
    public RotationAngle Angle { get; init; } = Angle;
    /// <summary>
    /// Gets the full angular width between the bent ends.
    /// </summary>
    public TrigonometryAngle AngularWidth { get; init; } = AngularWidth;
    /// <summary>
    /// Gets the final beam colour.
    /// </summary>
    public RgbColor Color { get; init; } = Color;
}
