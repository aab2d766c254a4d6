/*
 * Defines Kraid's body-frame role names as compile-time string constants, each spelled the same as
 * its identifier, so every caller uses one spelling.
 */
namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Role names of Kraid's body frames.
/// </summary>
internal static partial class KraidBodyFrameNames
{
	internal const string Body = "Body";
	internal const string RestingHead = "RestingHead";
	internal const string HeadMouthClosed = "HeadMouthClosed";
	internal const string HeadMouthOpening = "HeadMouthOpening";
	internal const string HeadMouthWider = "HeadMouthWider";
	internal const string HeadMouthOpen = "HeadMouthOpen";
}
