using System.Collections.Frozen;
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.Artwork;

/////<summary>The exact whole-character frame sets of Ridley's gallery, Draygon's two animations, and Spore Spawn's reveal.</summary>
internal static partial class BossSpriteFrameDefinitions
{
	/// <summary>
	/// Ridley and Spore Spawn each have eleven frames; Draygon's forty-eight cover two animations.
	/// </summary>
	internal const int RidleyFrameCount = 11;
	internal const int DraygonSpriteFrameCount = 48;
	internal const int SporeSpawnSpriteFrameCount = 11;
}
