using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Poses;

internal abstract partial record SamusPoseAim
{
	/// <summary>
	/// No bullets. Carries no aim: the landing settles to the normal
	/// landing pose for the facing.
	/// </summary>
	[StateGraph]
	internal sealed partial record ShootingDisabled
		: SamusPoseAim, ISteady
	{
		/// <summary>
		/// Every facing other than Left lands in the right-facing pose, and shotHeld is ignored.
		/// </summary>
		public SamusPoseId Landing(HorizontalDirection facing, bool shotHeld)
			=> facing != HorizontalDirection.Left
				? SamusPoseId.NormalLandingRightPose
				: SamusPoseId.NormalLandingLeftPose;
	}
}
