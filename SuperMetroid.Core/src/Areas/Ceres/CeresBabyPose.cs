/*
 * Ceres baby shades, poses and segments; only shades include a Resting value.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Areas.Ceres;

public enum CeresBabyShade
{
	Resting,
	HorizontalSquish,
	Round,
	VerticalSquish,
}

enum CeresBabyPose
{
	Horizontal,
	Round,
	Vertical,
}

enum CeresBabySegment
{
	IdleSquish,
	ExpressiveLoop,
}
