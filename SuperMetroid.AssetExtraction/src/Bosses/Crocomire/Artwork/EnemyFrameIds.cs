/*
 * Maps a pair of boss argument and spritemap offset to a named enemy frame through one frozen
 * table, built once when the class is first used. BossArtworkFrame is the lookup, and a pair with
 * no entry is an error rather than a default frame.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;

/// <summary>
/// The enemy frames a boss's artwork names by its boss argument and the offset of the frame's
/// spritemap: Crocomire's skeleton (argument 85), its frames in the order the extended-frame
/// document lists them (<see cref="World.Artwork.EnemyExtendedFrameDocumentOrder.CrocomireSkeleton"/>).
/// </summary>
internal static partial class EnemyFrameIds
{
    /// <summary>
    /// Keyed by the (argument, offset) pair, and every entry uses argument 85, so any other
    /// argument fails the lookup. Entries are assigned through the indexer, so a repeated pair
    /// would keep its last value instead of throwing. The listing order, where 0x031A comes before
    /// 0x0318, has no effect on lookups.
    /// </summary>
    private static readonly FrozenDictionary<(int Argument, int Offset), EnemyFrameId> BossArtworkFrames =
        new Dictionary<(int Argument, int Offset), EnemyFrameId>
        {
            // For example, argument 85 with offset 0x0300 yields CrocomireBodySkeletonArmLowered.
            // Offset 0x0302 has no entry, so BossArtworkFrame throws with the message "Boss
            // argument 85 names no frame at offset $0302."
            [(85, 0x02CC)] = EnemyFrameId.CrocomireBodySkeletonToppling,
            [(85, 0x02D4)] = EnemyFrameId.CrocomireBodySkeletonLeaning,
            [(85, 0x02DC)] = EnemyFrameId.CrocomireBodySkeletonTipping,
            [(85, 0x02E6)] = EnemyFrameId.CrocomireBodySkeletonArmHeldLevel,
            [(85, 0x02F4)] = EnemyFrameId.CrocomireBodySkeletonArmDropping,
            [(85, 0x0300)] = EnemyFrameId.CrocomireBodySkeletonArmLowered,
            [(85, 0x0310)] = EnemyFrameId.CrocomireBodySkeletonArmPlanted,
            [(85, 0x031A)] = EnemyFrameId.CrocomireBodySkeletonBodySettling,
            [(85, 0x0318)] = EnemyFrameId.CrocomireBodySkeletonArmSplaying,
            [(85, 0x032C)] = EnemyFrameId.CrocomireBodySkeletonArmFlat,
            [(85, 0x0334)] = EnemyFrameId.CrocomireBodySkeletonRibsSagging,
            [(85, 0x033C)] = EnemyFrameId.CrocomireBodySkeletonRibsSlumped,
            [(85, 0x0342)] = EnemyFrameId.CrocomireBodySkeletonArmFallenOff,
            [(85, 0x034E)] = EnemyFrameId.CrocomireBodySkeletonTailScattering,
            [(85, 0x0356)] = EnemyFrameId.CrocomireBodySkeletonSpineFallingApart,
            [(85, 0x035C)] = EnemyFrameId.CrocomireBodySkeletonRibsSplaying,
            [(85, 0x0360)] = EnemyFrameId.CrocomireBodySkeletonRibsFlattened,
            [(85, 0x0366)] = EnemyFrameId.CrocomireBodySkeletonBonesGathering,
            [(85, 0x036A)] = EnemyFrameId.CrocomireBodySkeletonBonesHuddled,
            [(85, 0x036E)] = EnemyFrameId.CrocomireBodySkeletonRibsBesideSkull,
            [(85, 0x0372)] = EnemyFrameId.CrocomireBodySkeletonLastBones,
            [(85, 0x0376)] = EnemyFrameId.CrocomireBodySkeletonStable,
            [(85, 0x037A)] = EnemyFrameId.CrocomireBodyDead,
            [(85, 0x037E)] = EnemyFrameId.CrocomireBubblesForming,
            [(85, 0x0380)] = EnemyFrameId.CrocomireBubblesWelling,
            [(85, 0x0384)] = EnemyFrameId.CrocomireBubblesSpreading,
            [(85, 0x0388)] = EnemyFrameId.CrocomireBubblesBursting,
            [(85, 0x038C)] = EnemyFrameId.CrocomireBubblesSpraying,
            [(85, 0x0390)] = EnemyFrameId.CrocomireBubblesScattered,
            [(85, 0x0394)] = EnemyFrameId.CrocomireBubblesThinning,
            [(85, 0x0398)] = EnemyFrameId.CrocomireBubblesFading,
            [(85, 0x039E)] = EnemyFrameId.CrocomireBubblesVanishing,
            [(85, 0x03A2)] = EnemyFrameId.CrocomireBubblesAdrift,
        }.ToFrozenDictionary();

    /// <summary>The frame of boss argument <paramref name="argument"/> whose spritemap stands at
    /// <paramref name="offset"/>; else <see cref="ArgumentOutOfRangeException"/>.</summary>
    internal static EnemyFrameId BossArtworkFrame(int argument, int offset) =>
        BossArtworkFrames.TryGetValue((argument, offset), out EnemyFrameId frame)
            ? frame
            : throw new ArgumentOutOfRangeException(nameof(offset), offset, $"Boss argument {argument} names no frame at offset ${offset:X4}.");
}
