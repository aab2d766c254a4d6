using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Animation;

enum AnimationMotion
{
	/// <summary>
	/// First member, so a default value reads as Playing.
	/// </summary>
	Playing,

	//normal end, after a final frame.
	Resting,

	//early stop, such as when the next update state is not your own.
	Stopped,
}
