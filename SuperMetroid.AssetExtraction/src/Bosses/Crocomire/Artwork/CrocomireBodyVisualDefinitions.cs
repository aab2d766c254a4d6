namespace SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;

/////<summary>The number of Crocomire's body frames.</summary>
internal static partial class CrocomireBodyVisualDefinitions
{
	/// <summary>
	/// A const, so callers take the value in when they are compiled.
	/// </summary>
	internal const int BodyFrameCount = 50;
}
