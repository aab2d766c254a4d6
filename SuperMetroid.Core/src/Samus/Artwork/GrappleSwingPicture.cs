using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// One swing picture: the one drawn for one swing direction.
/// </summary>
/// <param name="DrawnFor">The swing direction the picture is drawn for.</param>
[StateGraph]
public readonly partial record struct GrappleSwingPicture(GrappleSwingDirection DrawnFor)
{
	/// <summary>The animation frame the picture for this direction is taken from.</summary>
	internal SamusAnimationFrame AnimationFrame =>
		new(SamusAnimationSegmentName.Main, DrawnFor.Number);
}
