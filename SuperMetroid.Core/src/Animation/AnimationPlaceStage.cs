using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Animation;

enum AnimationPlaceStage
{
	/// <summary>
	/// Zero value, so an uninitialised stage reads as Playing rather than BeforePhase.
	/// </summary>
	Playing,
	//committed a specific animation, but hasn't applied its start offset, cues, or initial frame yet
	BeforePhase,
	Holding,
}
