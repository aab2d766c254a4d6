/*
 * Collects everything one room state puts in the world and answers questions about it. Of reads
 * the room definition, the state settings, the level artwork and the installed terrain. It keeps
 * the shown block ids, the distinct collision and behavior pairs, object kinds and setups, enemy
 * ids and entrances. The Holds members scan Terrain, and some also scan StraddledShots, to tell
 * whether a kind of breakable, gate or special block is present. PlacesCollectible and Places
 * search the setups in placement order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.Xray;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// One room state with every block, terrain reaction, object, enemy and entrance it places.
/// </summary>
internal sealed partial record InventoriedRoomState(
    TilesetDefinition Tileset,
    AreaId Area,
    IReadOnlySet<int> Placed,
    IReadOnlySet<RoomTerrainReaction> Terrain,
    IReadOnlySet<RoomTerrainReaction> StraddledShots,
    IReadOnlySet<RoomObjectKind> Headers,
    IReadOnlyList<RoomObjectPlacementSetup> Setups,
    IReadOnlySet<EnemyDefinitionId> Enemies,
    RoomSetupBehavior SetupBehavior,
    RoomMainBehavior MainBehavior,
    RoomTurningFloor TurningFloor,
    IReadOnlySet<DoorDefinition> Entrances,
    XrayRoomOverlayDefinition XrayOverlay) : IStateGraphNode
{
    /// <summary>
    /// True only for the Ceres area; no other area counts.
    /// </summary>
    internal bool InCeres => Area == AreaId.Ceres;

    /// <summary>
    /// False whenever the turning floor hides the level blocks.
    /// </summary>
    internal bool DrawsLevel => !TurningFloor.HidesLevelBlocks;

    /// A placed block of the collision type whose behavior reacts that way under it.
    internal bool Holds(RoomCollisionType collision, BlockReaction reaction) =>
        Terrain.Any(block => block.Collision == collision && Equals(block.Behavior.ReactionUnder(collision), reaction));

    /// A placed shot block that respawns.
    internal bool HoldsRespawningShotBlocks => HoldsShotBlocks(RespawningShotBreaks);

    /// A placed shot block that some shot breaks.
    internal bool HoldsBreakableShotBlocks => HoldsShotBlocks(ShotBreaks);

    /// A placed shot block a power bomb breaks.
    internal bool HoldsPowerBombBlocks => HoldsShotBlocks(PowerBombBreaks);

    /// <summary>
    /// A placed shot block a super missile breaks, whether it respawns or not.
    /// </summary>
    internal bool HoldsSuperMissileBlocks => HoldsShotBlocks(SuperMissileBreaks);

    /// A placed bombable block the player's own bomb breaks.
    internal bool HoldsBombBlocks => Terrain.Any(block => block.Collision is RoomCollisionType.BombableBlock or RoomCollisionType.BombableAir && BombableReactions.IsBreak(block.Behavior.Bombable));

    /// A placed crumble block the player's own weight brings down.
    internal bool HoldsCrumbleBlocks => Terrain.Any(block => block.Collision == RoomCollisionType.SpecialBlock && block.Behavior.TryGetContactCrumble(out _));

    /// A placed block the speed booster breaks, or a block that reveals one.
    internal bool HoldsSpeedBoosterBlocks => Terrain.Any(block => (block.Collision == RoomCollisionType.SpecialBlock && (SpeedBoosterBlocks.TryResolve(block.Behavior, out _) || block.Behavior.Special is { } special && BombSpecialBlockReactions.ChangeFor(special) == SpeedBoosterBlockObjectDefinitions.BombReveal)) || RoomBlockKind.TryOf(block.Collision, block.Behavior, out var kind) && kind is RoomBlockKind.SpecialAir { Reaction: var air } && SpecialAirReactions.CollisionOf(air).IsSpeedBlock);

    /// A placed block the grappling beam breaks.
    internal bool HoldsBreakableGrappleBlocks => Terrain.Any(block => block.Collision == RoomCollisionType.GrappleBlock && block.Behavior.Grapple is GrappleReaction.RespawningBreakableAnchor or GrappleReaction.PermanentBreakableAnchor);

    /// A placed blue door cap facing the given way.
    internal bool HoldsBlueDoorCap(ColoredDoorOrientation facing) => Terrain.Concat(StraddledShots).Any(block => block.Collision is RoomCollisionType.ShootableBlock && block.Behavior.TryGetBlueDoorOrientation(out var orientation) && orientation == facing);

    /// A placed block that triggers a downward gate.
    internal bool HoldsDownwardGateTriggers => Terrain.Concat(StraddledShots).Any(block => block.Behavior.TryGetDownwardGateTrigger(out _));

    /// The escape room's animal wall.
    internal bool HoldsEscapeAnimalWall => Terrain.Contains(new(RoomCollisionType.ShootableBlock, EscapeAnimalWallDefinitions.ReactionBehavior));

    /// A placed special air block holding a plant.
    internal bool HoldsSamusEaterPlants => Terrain.Any(block => RoomBlockKind.TryOf(block.Collision, block.Behavior, out var kind) && kind is RoomBlockKind.SpecialAir { Reaction: var air } && SpecialAirReactions.InsideOf(air).Plant is not null);

    /// A placed spike block that enemies break.
    internal bool HoldsEnemyBreakableBlocks => Terrain.Any(block => RoomBlockKind.TryOf(block.Collision, block.Behavior, out var kind) && kind is RoomBlockKind.SpikeBlock { Reaction: var spikes } && EnemyBreakableTerrain.IsEnemyBreakable(spikes));

    /// <summary>
    /// Short-circuits in the order listed. The shot part already covers respawning, permanent,
    /// power bomb and super missile blocks.
    /// </summary>
    internal bool HoldsBreakingBlocks => HoldsBreakableShotBlocks || HoldsBombBlocks || HoldsCrumbleBlocks || HoldsSpeedBoosterBlocks || HoldsEnemyBreakableBlocks;

    internal bool PlacesCollectible(Func<InWorldCollectibleKind, CollectiblePresentation, bool> placed)
    {
        Ensure.NotNull(placed, nameof(placed));
        // Only collectible setups reach the predicate, which gets the item's kind and
        // presentation. An empty Setups gives false.
        foreach (var setup in Setups)
        {
            if (setup is CollectibleSetup { Item: var item } && placed(item.Kind, item.Presentation))
            {
                // Stops at the first match, so later setups are never passed to the predicate.
                return true;
            }
        }
        return false;
    }

    /// <param name = "placed">Whether a placement is the one sought.</param>
    internal bool Places(Func<RoomObjectPlacementSetup, bool> placed)
    {
        Ensure.NotNull(placed, nameof(placed));
        // Unlike PlacesCollectible, every setup reaches the predicate, whatever its type, in the
        // order Of stored them.
        foreach (var setup in Setups)
        {
            if (placed(setup))
            {
                return true;
            }
        }
        return false;
    }

    private static readonly HashSet<ShotBlockReaction> RespawningShotBreaks = [ShotBlockReaction.RespawningBreak];

    private static readonly HashSet<ShotBlockReaction> PowerBombBreaks = [ShotBlockReaction.RespawningPowerBombBreak, ShotBlockReaction.PermanentPowerBombBreak];

    private static readonly HashSet<ShotBlockReaction> SuperMissileBreaks = [ShotBlockReaction.RespawningSuperMissileBreak, ShotBlockReaction.PermanentSuperMissileBreak];

    /// <summary>
    /// The union holds six reactions: both beam breaks, both power bomb breaks and both super
    /// missile breaks.
    /// </summary>
    private static readonly HashSet<ShotBlockReaction> ShotBreaks = [.. RespawningShotBreaks, .. PowerBombBreaks, .. SuperMissileBreaks, ShotBlockReaction.PermanentBreak];

    /// <summary>
    /// Used only to filter straddled blocks. It shares RespawningBreak with RespawningShotBreaks
    /// and PermanentBreak with ShotBreaks.
    /// </summary>
    private static readonly HashSet<ShotBlockReaction> BeamBreaks = [ShotBlockReaction.RespawningBreak, ShotBlockReaction.PermanentBreak];

    /// <summary>
    /// A straddled block counts only if its reaction is both in kinds and in BeamBreaks. With
    /// ShotBreaks, a straddled PermanentBreak counts but a straddled PermanentPowerBombBreak does
    /// not. Since PowerBombBreaks and SuperMissileBreaks share nothing with BeamBreaks, those two
    /// queries are answered from Terrain alone.
    /// </summary>
    private bool HoldsShotBlocks(HashSet<ShotBlockReaction> kinds) =>
        Terrain.Any(block => SelectsShotBlock(block, kinds)) || StraddledShots.Any(block => SelectsShotBlock(block, kinds) && SelectsShotBlock(block, BeamBreaks));

    /// <summary>
    /// A block is skipped when its collision is not ShootableBlock or when its shootable behavior
    /// maps to no reaction.
    /// </summary>
    private static bool SelectsShotBlock(RoomTerrainReaction block, HashSet<ShotBlockReaction> kinds) =>
        block.Collision is RoomCollisionType.ShootableBlock && ShotBlockReactions.Of(block.Behavior.Shootable) is { } kind && kinds.Contains(kind);

    internal static InventoriedRoomState Of(RoomDefinition room, RoomStateSettings state, RoomLevelArtwork level, InstalledRoomLevel terrain, IReadOnlySet<RoomTerrainReaction> straddledShots, IEnumerable<DoorDefinition> entrances)
    {
        Ensure.NotNull(room, nameof(room));
        Ensure.NotNull(state, nameof(state));
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(terrain, nameof(terrain));
        Ensure.NotNull(straddledShots, nameof(straddledShots));
        Ensure.NotNull(entrances, nameof(entrances));
        // Distinct block ids shown in the artwork. Cells that show anything other than a block add
        // nothing.
        var placed = new HashSet<int>();
        foreach (var block in level.Foreground.Span)
        {
            if (block.Shows == RoomBlockShown.Block)
            {
                placed.Add(block.Block);
            }
        }
        // The background layer counts only when the state takes its background from the level. Any
        // other source leaves its ids out.
        if (state.BackgroundScrollModes.Source == RoomBackgroundSource.Level)
        {
            foreach (var block in level.Background.Span)
            {
                if (block.Shows == RoomBlockShown.Block)
                {
                    placed.Add(block.Block);
                }
            }
        }
        var terrainBlocks = new HashSet<RoomTerrainReaction>();
        // Pairs each foreground collision with the behavior at the same index. Behaviors must be
        // at least as long as Foreground.
        for (var id = 0; id < terrain.Foreground.Length; id++)
        {
            // The behavior is resolved for the room's area before pairing. Equal pairs collapse to
            // one set entry.
            terrainBlocks.Add(new(terrain.Foreground[id].Collision, terrain.Behaviors[id].In(room.Area)));
        }
        var headers = new HashSet<RoomObjectKind>();
        var setups = new List<RoomObjectPlacementSetup>();
        // Kinds go into a set, while setups keep every placement and its duplicates in population
        // order.
        foreach (var placement in state.ObjectPopulation.Placements.Span)
        {
            headers.Add(placement.Kind);
            setups.Add(placement.Setup);
        }
        var enemies = new HashSet<EnemyDefinitionId>();
        // Two placements of the same enemy definition yield one id.
        foreach (var placement in state.EnemyPopulation.Placements.Span)
        {
            enemies.Add(placement.DefinitionId);
        }
        // The tileset comes from the state's graphics set. Entrances are copied into a set, so
        // repeated doors collapse.
        return new(RoomTilesets.Get(state.GraphicsSet), room.Area, placed, terrainBlocks, straddledShots, headers, setups, enemies, state.SetupBehavior, state.MainBehavior, state.TurningFloor, entrances.ToHashSet(), state.XrayOverlay);
    }
}
