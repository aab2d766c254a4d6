/*
 * Ceres elevator arrival poses and segments; the pad has unlit and lit poses.
 */
namespace SuperMetroid.Core.Areas.Ceres;

enum CeresElevatorArrivalPose
{
	PadUnlit,
	PadLit,
	Platform,
}

enum CeresElevatorArrivalSegment
{
	Pad,
	Platform,
}
