/*
 * Lists the thirty-three boss artwork frame ids of Crocomire's mirrored skeleton, all built with
 * the same first argument 85. A membership test answers whether a given frame belongs to the
 * sequence.
 */
using System.Collections.Frozen;
using System.Collections.Immutable;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;

/////<summary>The thirty-three exact whole-character codes of Crocomire's mirrored skeleton artwork.</summary>
internal static partial class CrocomireSkeletonVisualDefinitions
{
	/// <summary>
	/// This count matches the 33 entries of Frames, but nothing here checks the two against each
	/// other, so change both together.
	/// </summary>
	internal const int FrameCount = 33;

	internal const int MaximumComponents = 13;

	/// <summary>
	/// The entries stay in the order listed and are not sorted; for example, 0x031A comes before
	/// 0x0318. IsFrame compares a frame with each entry in turn using equality.
	/// </summary>
	internal static ImmutableArray<EnemyFrameId> Frames { get; } = System.Collections.Immutable.ImmutableArray.Create(
		EnemyFrameIds.BossArtworkFrame(85, 0x02CC),
		EnemyFrameIds.BossArtworkFrame(85, 0x02D4),
		EnemyFrameIds.BossArtworkFrame(85, 0x02DC),
		EnemyFrameIds.BossArtworkFrame(85, 0x02E6),
		EnemyFrameIds.BossArtworkFrame(85, 0x02F4),
		EnemyFrameIds.BossArtworkFrame(85, 0x0300),
		EnemyFrameIds.BossArtworkFrame(85, 0x0310),
		EnemyFrameIds.BossArtworkFrame(85, 0x031A),
		EnemyFrameIds.BossArtworkFrame(85, 0x0318),
		EnemyFrameIds.BossArtworkFrame(85, 0x032C),
		EnemyFrameIds.BossArtworkFrame(85, 0x0334),
		EnemyFrameIds.BossArtworkFrame(85, 0x033C),
		EnemyFrameIds.BossArtworkFrame(85, 0x0342),
		EnemyFrameIds.BossArtworkFrame(85, 0x034E),
		EnemyFrameIds.BossArtworkFrame(85, 0x0356),
		EnemyFrameIds.BossArtworkFrame(85, 0x035C),
		EnemyFrameIds.BossArtworkFrame(85, 0x0360),
		EnemyFrameIds.BossArtworkFrame(85, 0x0366),
		EnemyFrameIds.BossArtworkFrame(85, 0x036A),
		EnemyFrameIds.BossArtworkFrame(85, 0x036E),
		EnemyFrameIds.BossArtworkFrame(85, 0x0372),
		EnemyFrameIds.BossArtworkFrame(85, 0x0376),
		EnemyFrameIds.BossArtworkFrame(85, 0x037A),
		EnemyFrameIds.BossArtworkFrame(85, 0x037E),
		EnemyFrameIds.BossArtworkFrame(85, 0x0380),
		EnemyFrameIds.BossArtworkFrame(85, 0x0384),
		EnemyFrameIds.BossArtworkFrame(85, 0x0388),
		EnemyFrameIds.BossArtworkFrame(85, 0x038C),
		EnemyFrameIds.BossArtworkFrame(85, 0x0390),
		EnemyFrameIds.BossArtworkFrame(85, 0x0394),
		EnemyFrameIds.BossArtworkFrame(85, 0x0398),
		EnemyFrameIds.BossArtworkFrame(85, 0x039E),
		EnemyFrameIds.BossArtworkFrame(85, 0x03A2));

	///<summary>Whether a frame belongs to Crocomire's mirrored skeleton sequence.</summary>
	internal static bool IsFrame(EnemyFrameId frame) => Frames.Contains(frame);
}
