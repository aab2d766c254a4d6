/*
 * Holds the turning floor's position, zoom and angle; SetUp sets all three at once, while the
 * other methods each step one of them.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingTurningFloor
{
	internal FixedVector<FloorPixels> Position { get; set; }
	internal FloorZoom Zoom { get; set; } = FloorZoom.OwnSize;
	internal RotationAngle Angle { get; private set; }

	internal void SetUp(Offset16<FloorPixels> place, FloorZoom zoom, RotationAngle angle)
	{
		// X is rebuilt from its current value through WithWholePixels, while Y is made fresh from
		// place.Y alone.
		Position = new FixedVector<FloorPixels>(Position.X.WithWholePixels(place.X), SignedSixteenSixteen.FromWholePixels(place.Y));
		Zoom = zoom;
		Angle = angle;
	}

	internal void Turn(int steps) => Angle = Angle.TurnedBySteps(steps);
	internal void Widen(FloorZoomStep step) => Zoom = Zoom.Widened(step);
	internal void Narrow(FloorZoomStep step) => Zoom = Zoom.Narrowed(step);
	/// <summary>
	/// Only X moves; Y is kept.
	/// </summary>
	internal void MoveAcross(SignedSixteenSixteen displacement) => Position = Position.WithX(Position.X + displacement);
}
