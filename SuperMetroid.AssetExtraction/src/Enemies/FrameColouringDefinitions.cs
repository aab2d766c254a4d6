/*
 * Assigns colouring to enemy and enemy-projectile frames by mapping each frame id to a
 * FrameColouring that pairs an owning enemy definition with the shades to apply. A few shared
 * FrameColouring instances are built first and reused across many keys, so every frame of one set
 * yields the same object. The projectile table merges a hand-written boss list with frames taken
 * from the Tourian statue and noob tube animations.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core.Bosses.Draygon.Artwork;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Chozo.Artwork;
using SuperMetroid.Core.Enemies.NoobTube;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies;

[StateGraph()]
internal static partial class FrameColouringDefinitions
{
    /// <summary>
    /// Static initializers run in textual order, so these five fields and BossProjectiles must stay
    /// above Projectiles and Frames, or those tables would capture null values.
    /// </summary>
    private static readonly FrameColouring TourianStatueEntrance = new(EnemyDefinitionId.TourianStatueEntrance, [TourianStatueShades.Entrance]);
    private static readonly FrameColouring CrocomireWall = new(EnemyDefinitionId.CrocomireWall, [CrocomireShades.Wall, CrocomireShades.WallSpikes]);
    private static readonly FrameColouring DraygonOpening = new(EnemyDefinitionId.DraygonOpening, [DraygonShades.Intro]);
    /// <summary>
    /// The owner here is the MetroidRipple definition while the shades come from MotherBrainShades;
    /// this one instance serves both projectile and enemy frames.
    /// </summary>
    private static readonly FrameColouring MotherBrainRoomEntry = new(EnemyDefinitionId.MetroidRipple, [MotherBrainShades.RoomEntry]);
    private static readonly FrameColouring TubeCracks = new(EnemyDefinitionId.Chozo, [ChozoAndTubeShades.TubeCracks]);

    /// <summary>
    /// Holds 26 entries: 2 Crocomire, 4 Draygon and 20 Mother Brain Metroid frames, which are five
    /// phases for each of four Metroids. Because the initializer uses the indexer, a repeated key
    /// would silently overwrite the earlier entry.
    /// </summary>
    private static readonly Dictionary<EnemyProjectileFrameId, FrameColouring> BossProjectiles = new()
    {
        [EnemyProjectileFrameId.CrocomireWall5] = CrocomireWall,
        [EnemyProjectileFrameId.CrocomireWall6] = CrocomireWall,

        [EnemyProjectileFrameId.DraygonOpeningCatch] = DraygonOpening,
        [EnemyProjectileFrameId.DraygonOpening6P1] = DraygonOpening,
        [EnemyProjectileFrameId.DraygonOpening6P2] = DraygonOpening,
        [EnemyProjectileFrameId.DraygonOpening6Catch] = DraygonOpening,

        [EnemyProjectileFrameId.MotherBrainMetroid1Spawn] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid2Spawn] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid3Spawn] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid4Spawn] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid1Despawn] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid2Despawn] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid3Despawn] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid4Despawn] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid1Transform] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid2Transform] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid3Transform] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid4Transform] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid1Latch] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid2Latch] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid3Latch] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid4Latch] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid1Drain] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid2Drain] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid3Drain] = MotherBrainRoomEntry,
        [EnemyProjectileFrameId.MotherBrainMetroid4Drain] = MotherBrainRoomEntry,
    };

    /// <summary>
    /// Concat puts the boss entries first, then one entry per statue segment frame and one per
    /// shown tube frame, and ToDictionary throws on any repeated key, so a frame listed twice fails
    /// type initialization. With, say, 3 segment frames and 2 shown frames, the result has 26 + 3 +
    /// 2 = 31 entries.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyProjectileFrameId, FrameColouring> Projectiles { get; } = BossProjectiles
        .Concat(TourianStatueProjectileAnimations.Segments.Frames.Select(frame => KeyValuePair.Create(frame, TourianStatueEntrance)))
        .Concat(NoobTubeProjectileAnimations.ShownFrames.Select(frame => KeyValuePair.Create(frame, TubeCracks)))
        .ToDictionary();

    /// <summary>
    /// Only these five enemy frames get a colouring, and all of them use the shared Mother Brain
    /// room entry; as in the boss list, a repeated key here would overwrite rather than throw.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyFrameId, FrameColouring> Frames { get; } = new Dictionary<EnemyFrameId, FrameColouring>
    {
        [EnemyFrameId.MotherBrainBrainMetroid1] = MotherBrainRoomEntry,
        [EnemyFrameId.MotherBrainBrainMetroid2] = MotherBrainRoomEntry,
        [EnemyFrameId.MotherBrainBrainMetroid3] = MotherBrainRoomEntry,
        [EnemyFrameId.MotherBrainBrainMetroid4] = MotherBrainRoomEntry,
        [EnemyFrameId.MotherBrainMetroid1Merge] = MotherBrainRoomEntry,
    };
}
