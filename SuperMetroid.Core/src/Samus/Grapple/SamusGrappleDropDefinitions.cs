using System.Collections.Generic;

using SuperMetroid.Core.Samus.Poses;


namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The standing poses that the grapple swing poses drop to.
/// </summary>
internal static partial class SamusGrappleDropDefinitions
{
	/// <summary>
	/// Only the two swing poses have entries, and each keeps the facing side it had while swinging.
	/// </summary>
	internal static readonly IReadOnlyDictionary<SamusPoseId, SamusPoseId> StandingDrops =
		new Dictionary<SamusPoseId, SamusPoseId>
		{
			[SamusPoseId.GrappleSwingRightPose] = SamusPoseId.FacingRightNormalPose,
			[SamusPoseId.GrappleSwingLeftPose] = SamusPoseId.FacingLeftNormalPose
		};
}
