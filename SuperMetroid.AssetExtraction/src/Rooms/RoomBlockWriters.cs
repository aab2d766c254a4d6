using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Xray;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The kinds of art a room's set carries, and the states under which each one
/// is written.
/// </summary>
internal static partial class RoomBlockWriters
{
    /// <summary>
    /// The states under which a shot block's breakup or restoration frame is
    /// written.
    /// </summary>
    /// <summary>
    /// Every writer of level blocks outside the level data: each room object's frames, under the
    /// states that draw them, the setup blocks under the states whose objects set them up, and
    /// the X-ray reveals.
    /// </summary>
    internal static IReadOnlyList<RoomBlockWriter> Of(RoomObjectVisualCatalogSet visuals, InstalledXrayReveals xray)
    {
        Ensure.NotNull(visuals);
        Ensure.NotNull(xray);
        return
        [
            .. PerFrame(visuals.ShotBlock.Images, ShotBlockFrameWrittenIn),
            .. PerFrame(visuals.LinkedRestore.Images, LinkedRestoreWrittenIn),
            .. PerFrame(visuals.BlueDoor.Images, BlueDoorFrameWrittenIn),
            .. PerFrame(visuals.GreyDoor.Images, GreyDoorFrameWrittenIn),
            .. PerFrame(visuals.ColoredDoor.Images, ColoredDoorFrameWrittenIn),
            .. PerFrame(visuals.Station.Images, StationFrameWrittenIn),
            .. PerFrame(visuals.Collectible.Images, CollectibleFrameWrittenIn),
            .. PerFrame(visuals.RevealAndWall.Images, RevealOrWallWrittenIn),
            .. visuals.SetupBlocks.All.Select(block => new RoomBlockWriter(BlocksOf([block.Value]), SetupBlockWrittenIn(block.Key))),
            new RoomBlockWriter(FrameBlocks(visuals.GrappleBlock.Images), state => state.HoldsBreakableGrappleBlocks),
            new RoomBlockWriter(FrameBlocks(visuals.SpeedBooster.Images), state => state.HoldsSpeedBoosterBlocks),
            new RoomBlockWriter(FrameBlocks(visuals.SamusEater.Images), state => state.HoldsSamusEaterPlants),
            new RoomBlockWriter(FrameBlocks(visuals.DownwardGate.Images),
                Placing([RoomObjectKind.DownwardGate, RoomObjectKind.DownwardGateShotBlock])),
            new RoomBlockWriter(FrameBlocks(visuals.ElevatorPlatform.Images), Placing([RoomObjectKind.ElevatorPlatform])),
            new RoomBlockWriter(FrameBlocks(visuals.NoobTube.Images), Placing([RoomObjectKind.NoobTube])),
            new RoomBlockWriter(FrameBlocks(visuals.EscapeGate.Images), Placing([RoomObjectKind.MotherBrainEscapeRoomGate])),
            new RoomBlockWriter(FrameBlocks(visuals.BombTorizoHand.Images), Placing([RoomObjectKind.BombTorizoHand])),
            new RoomBlockWriter(FrameBlocks(visuals.MotherBrainGlass.Images), Placing([RoomObjectKind.MotherBrainGlass])),
            new RoomBlockWriter(FrameBlocks(visuals.EyeDoor.Images), Placing([
                RoomObjectKind.EyeDoorEyeFacingRight, RoomObjectKind.EyeDoorFacingRight, RoomObjectKind.EyeDoorBottomFacingRight,
                RoomObjectKind.EyeDoorEyeFacingLeft, RoomObjectKind.EyeDoorFacingLeft, RoomObjectKind.EyeDoorBottomFacingLeft])),
            new RoomBlockWriter(FrameBlocks(visuals.DraygonCannon.Images), Placing([
                RoomObjectKind.DraygonCannonFacingRight, RoomObjectKind.DraygonCannonFacingRightDestroyed, RoomObjectKind.DraygonCannonFacingLeft])),
            new RoomBlockWriter(FrameBlocks(visuals.ChozoStatue.Images), Holding([SuperMetroid.Core.Enemies.EnemyDefinitionId.BombTorizo, SuperMetroid.Core.Enemies.EnemyDefinitionId.GoldenTorizo])),
            new RoomBlockWriter(FrameBlocks(visuals.TourianAccess.Images), Holding([SuperMetroid.Core.Enemies.EnemyDefinitionId.TourianStatue])),
            new RoomBlockWriter(FrameBlocks(visuals.SporeSpawnCeiling.Images), Holding([SuperMetroid.Core.Enemies.EnemyDefinitionId.SporeSpawn])),
            new RoomBlockWriter(FrameBlocks(visuals.BotwoonWall.Images), Holding([SuperMetroid.Core.Enemies.EnemyDefinitionId.Botwoon])),
            new RoomBlockWriter(FrameBlocks(visuals.Kraid.Images), Holding([SuperMetroid.Core.Enemies.EnemyDefinitionId.Kraid])),
            new RoomBlockWriter(FrameBlocks(visuals.Crocomire.Images), Holding([SuperMetroid.Core.Enemies.EnemyDefinitionId.Crocomire])),
            new RoomBlockWriter(FrameBlocks(visuals.PhantoonDoor.Images), Holding([SuperMetroid.Core.Enemies.EnemyDefinitionId.Phantoon])),
            new RoomBlockWriter(FrameBlocks(visuals.MotherBrainFakeDeath.Images), Holding([SuperMetroid.Core.Enemies.EnemyDefinitionId.MotherBrainBody])),
            .. XrayRevealWriters(xray),
        ];
    }

    private static Func<InventoriedRoomState, bool> ShotBlockFrameWrittenIn(RoomObjectDraw draw) => draw switch
    {
        RoomObjectFrameDraw<ShotBlockObjectDraws.RestorationDraw> => state => state.HoldsRespawningShotBlocks,
        RoomObjectFrameDraw<ShotBlockObjectDraws.BreakupDraw> => state => state.HoldsBreakingBlocks || state.PlacesCollectible((_, presentation) => presentation == CollectiblePresentation.ShotBlock)
                                                                      || state.Enemies.Contains(SuperMetroid.Core.Enemies.EnemyDefinitionId.ImperialPirate_KillableShotBlock)
                                                                      || state.Enemies.Contains(SuperMetroid.Core.Enemies.EnemyDefinitionId.ChozoStatue_KillableShotBlock),
        _ => throw new InvalidDataException($"Shot-block frame {draw} is not a shot block's breakup or restoration.")
    };

    /// <summary>
    /// The states under which a bomb block's or crumble block's restoration
    /// frame is written.
    /// </summary>
    private static Func<InventoriedRoomState, bool> LinkedRestoreWrittenIn(RoomObjectDraw draw) => draw switch
    {
        RoomObjectFrameDraw<BombBlockRestoreDraw> => state => state.HoldsBombBlocks,
        RoomObjectFrameDraw<ContactCrumbleRestoreDraw> => state => state.HoldsCrumbleBlocks,
        _ => throw new InvalidDataException($"Linked restoration frame {draw} is neither a bomb block's nor a crumble block's.")
    };

    /// <summary>
    /// The states under which a room-object setup block's art is written.
    /// </summary>
    private static Func<InventoriedRoomState, bool> SetupBlockWrittenIn(RoomObjectSetupBlock block) => block switch
    {
        RoomObjectSetupBlock.BombBlockParent => state => state.HoldsBombBlocks,
        RoomObjectSetupBlock.CrumbleBlockParent => state => state.HoldsCrumbleBlocks,
        RoomObjectSetupBlock.SpeedBoosterBlockParent => state => state.HoldsSpeedBoosterBlocks,
        RoomObjectSetupBlock.ShotBlockParent => state => state.HoldsRespawningShotBlocks,
        RoomObjectSetupBlock.PowerBombBlockParent => state => state.HoldsPowerBombBlocks,
        RoomObjectSetupBlock.SuperMissileBlockParent => state => state.HoldsSuperMissileBlocks,
        RoomObjectSetupBlock.CritterWallStruck => BuildsEscapeAnimalWall,
        RoomObjectSetupBlock.TreadmillIdle or RoomObjectSetupBlock.TreadmillRunning
            => state => state.Entrances.Any(door => door.Setup.RoomEvent.StartsWreckedShipTreadmill),
        _ => throw new InvalidDataException($"Room-object setup block {block} has no writer.")
    };

    /// <summary>The states a blue door's cap of one facing can draw under.</summary>
    private static Func<InventoriedRoomState, bool> BlueDoorFrameWrittenIn(RoomObjectDraw draw)
    {
        if (!RoomObjectDrawIdentity.TryFrame<BlueDoorCaps.Draw>(draw, out var capDraw))
        {
            throw new InvalidDataException($"Blue door frame {draw} is not a blue door cap's frame.");
        }
        // The returned predicate tests only this facing.
        var facing = capDraw.Orientation;
        // A blue cap of this facing is written when the state holds one, or when an entrance
        // door's closing object is a blue cap of the same facing. So entering through such a door
        // draws the cap even if the state places none.
        return state => state.HoldsBlueDoorCap(facing)
            || state.Entrances.Any(door => DoorClosingObjects.GetDefinition(door.Orientation) is DoorClosingObjectDefinition.BlueCap { Facing: var f } && f == facing);
    }

    /// <summary>
    /// The states a grey door's caps of one facing can draw under: a grey
    /// cap, and once cleared also the coloured or blue caps of that facing.
    /// </summary>
    private static Func<InventoriedRoomState, bool> GreyDoorFrameWrittenIn(RoomObjectDraw draw)
    {
        if (!RoomObjectDrawIdentity.TryFrame<GreyDoorCaps.Draw>(draw, out var grey))
        {
            throw new InvalidDataException($"Grey door frame {draw} is not a grey door cap's frame.");
        }
        // Both the uncleared and cleared tests compare against this facing.
        var facing = grey.Orientation;
        Func<InventoriedRoomState, bool> greyCap = state => state.Places(setup => setup is GreyDoorSetup { Door.Orientation: var f } && f == facing);
        // An uncleared grey frame is written only where a grey door of this facing is placed.
        if (!grey.IsCleared)
        {
            return greyCap;
        }
        Func<InventoriedRoomState, bool> cleared = state => state.Places(setup => setup is ColoredDoorSetup { Door.Orientation: var f } && f == facing);
        // A cleared grey frame is written wherever a cap of its facing can appear: a grey door, a
        // coloured door, a held blue cap, or an entrance whose closing object is a blue cap. The
        // coloured test matches orientation only, not colour.
        return state => greyCap(state) || cleared(state) || state.HoldsBlueDoorCap(facing)
            || state.Entrances.Any(door => DoorClosingObjects.GetDefinition(door.Orientation) is DoorClosingObjectDefinition.BlueCap { Facing: var f } && f == facing);
    }

    /// <summary>
    /// The states a station's animation draws under: those placing one of
    /// the room objects that draw the frame.
    /// </summary>
    private static Func<InventoriedRoomState, bool> StationFrameWrittenIn(RoomObjectDraw draw)
    {
        // A frame of another draw type throws here, when the writer is built, not when a state is
        // tested.
        var frame = draw is RoomObjectFrameDraw<StationDraw> { Frame: var station }
            ? station
            : throw new InvalidDataException($"Station frame {draw} is not a station's frame.");
        // The states come from the room objects listed as drawing this station frame.
        return Placing(Ensure.Listed(StationFrameDefinitions.Frames, frame, "station").DrawnBy);
    }

    /// <summary>The states a coloured door's caps of one colour draw under.</summary>
    private static Func<InventoriedRoomState, bool> ColoredDoorFrameWrittenIn(RoomObjectDraw draw)
    {
        if (!RoomObjectDrawIdentity.TryFrame<ColoredDoorCaps.Draw>(draw, out var colored))
        {
            throw new InvalidDataException($"Coloured door frame {draw} is not a coloured door cap's frame.");
        }
        var color = colored.Color;
        // Unlike the grey and blue caps, this matches on colour alone, so a frame is written for
        // every facing of a placed door of that colour.
        return state => state.Places(setup => setup is ColoredDoorSetup { Door.Color: var c } && c == color);
    }

    /// <summary>The states a collectible's animation frame shows under, by the kind of cell it draws in.</summary>
    private static Func<InventoriedRoomState, bool> CollectibleFrameWrittenIn(RoomObjectDraw draw)
    {
        // As with stations, a non-collectible draw throws while the writer is built.
        var frame = draw is RoomObjectFrameDraw<CollectibleDraw> { Frame: var collectible }
            ? collectible
            : throw new InvalidDataException($"Collectible frame {draw} is not a collectible's frame.");
        // The draw group decides which placed collectibles make the frame appear.
        switch (CollectibleObjectDraws.GroupOf(frame))
        {
            case RoomObjectCollectibleDrawDefinitions.DrawGroup.Empty:
                // An empty frame is written for any placed collectible, whatever its kind
                // or presentation.
                return state => state.PlacesCollectible((_, _) => true);
            // Orb-burst frames are written under the same states as orb ones, since both test for
            // the Chozo orb presentation.
            case RoomObjectCollectibleDrawDefinitions.DrawGroup.Orb:
            case RoomObjectCollectibleDrawDefinitions.DrawGroup.OrbBurst:
                return state => state.PlacesCollectible((_, presentation) => presentation == CollectiblePresentation.ChozoOrb);
            case RoomObjectCollectibleDrawDefinitions.DrawGroup.ShotReveal:
                return state => state.PlacesCollectible((_, presentation) => presentation == CollectiblePresentation.ShotBlock);
            case RoomObjectCollectibleDrawDefinitions.DrawGroup.Tank:
                // Single throws unless exactly one tank look has this frame as its primary or
                // alternate. Each tank frame therefore maps to exactly one collectible kind,
                // resolved once before any state is tested.
                var tank = RoomObjectCollectibleDrawDefinitions.TankLooks.Single(looks => looks.Value.Primary == frame || looks.Value.Alternate == frame).Key;
                return state => state.PlacesCollectible((kind, _) => kind == tank);
            case RoomObjectCollectibleDrawDefinitions.DrawGroup.OwnPicture:
                // Written where at least one placed collectible's picture comes from a drawing.
                return state => state.PlacesCollectible((kind, _) => CollectibleDefinitions.Items[kind].Picture == CollectiblePictureSource.OwnPicture);
            default:
                throw new InvalidDataException($"Collectible frame {draw} is of no collectible draw group.");
        }
    }

    /// <summary>
    /// The states under which a bombed reveal, an escape passage, an escape
    /// shaft wall or an escape animal's wall is written.
    /// </summary>
    private static Func<InventoriedRoomState, bool> RevealOrWallWrittenIn(RoomObjectDraw draw) => draw switch
    {
        RoomObjectFrameDraw<RoomObjectBombedRevealDraw> { Frame: RoomObjectBombedRevealDraw.CrumbleSingle } => state => state.HoldsCrumbleBlocks,
        RoomObjectFrameDraw<RoomObjectBombedRevealDraw> { Frame: RoomObjectBombedRevealDraw.PowerBomb } => state => state.HoldsPowerBombBlocks,
        RoomObjectFrameDraw<RoomObjectBombedRevealDraw> { Frame: RoomObjectBombedRevealDraw.SuperMissile } => state => state.HoldsSuperMissileBlocks,
        RoomObjectFrameDraw<CrateriaMainstreetEscapePassageObjectDefinitions.Draw> =>
            state => state.SetupBehavior == RoomSetupBehavior.OpenRescuedAnimalsPassageAndQuake,
        RoomObjectFrameDraw<OldTourianEscapeShaftWallObjectDefinitions.Draw> =>
            state => state.SetupBehavior == RoomSetupBehavior.AutoDestroyWallDuringEscape,
        RoomObjectFrameDraw<EscapeAnimalDraw> => BuildsEscapeAnimalWall,
        _ => throw new InvalidDataException($"Reveal and wall frame {draw} is no reveal's or wall's."),
    };

    /// <summary>Whether the state turns its wall into shot blocks during the escape, or holds an escape animal's wall.</summary>
    private static bool BuildsEscapeAnimalWall(InventoriedRoomState state) =>
        state.SetupBehavior == RoomSetupBehavior.TurnWallIntoShotBlocksDuringEscape || state.HoldsEscapeAnimalWall;

    /// <summary>
    /// A writer for each installed X-ray reveal visual: its blocks, written
    /// under the states that hold the visual and whose area its reveal shape
    /// reveals in.
    /// </summary>
    private static IEnumerable<RoomBlockWriter> XrayRevealWriters(InstalledXrayReveals xray)
    {
        // This is an iterator, so a visual with no reveal rule throws when the writers are
        // enumerated, not when this method is called.
        foreach (var (key, blocks) in xray.blocks)
        {
            if (XrayReveals.Find(key.Type, key.Reaction) is not { } command)
            {
                throw new InvalidDataException($"X-ray visual {key.Type}/reaction {key.Reaction} has no reveal rule.");
            }
            // The set drops duplicate blocks and keeps no reading order.
            var blocksShown = new HashSet<int>(blocks.InReadingOrder.Select(picture => picture.Block));
            // Both conditions must hold: the state holds this visual and reaction, and the rule's
            // shape reveals in the state's area.
            yield return new RoomBlockWriter(blocksShown,
                state => state.Holds(key.Type, key.Reaction) && XrayRevealShapes.RevealsIn(command, state.Area));
        }
    }

    /// <summary>A writer for each frame of a frame images' collection: its drawn blocks, under the states its frame is written in.</summary>
    private static IEnumerable<RoomBlockWriter> PerFrame<TFrame>(
        RoomObjectFrameImages<TFrame> images, Func<TFrame, Func<InventoriedRoomState, bool>> writtenIn) =>
        images.All.Select(frame => new RoomBlockWriter(BlocksOf(frame.Value), writtenIn(frame.Key)));

    /// <summary>The blocks of a set of appearances that are drawn.</summary>
    private static HashSet<int> BlocksOf(IEnumerable<RoomBlockAppearance> shown) =>
        new(shown.Where(block => block.Shows == RoomBlockShown.Block).Select(block => block.Block));

    /// <summary>The blocks drawn of a frame image's cells.</summary>
    private static HashSet<int> BlocksOf(RoomObjectFrameImage image) => BlocksOf(image.Cells.Values);

    /// <summary>The states among whose headers one of the given room objects is.</summary>
    private static Func<InventoriedRoomState, bool> Placing(IEnumerable<RoomObjectKind> headers)
    {
        // The kinds are copied once, so each state test is a single Overlaps call and duplicates
        // collapse. With no kinds, the predicate is always false.
        var placed = new HashSet<RoomObjectKind>(headers);
        return state => state.Headers.Overlaps(placed);
    }

    /// <summary>The states among which one of a set of enemies is present.</summary>
    private static Func<InventoriedRoomState, bool> Holding(IEnumerable<SuperMetroid.Core.Enemies.EnemyDefinitionId> enemies)
    {
        // The same holds here: with no enemies the predicate is always false.
        var held = new HashSet<SuperMetroid.Core.Enemies.EnemyDefinitionId>(enemies);
        return state => state.Enemies.Overlaps(held);
    }

    /// <summary>
    /// The blocks drawn by all frames of a frame images' collection.
    /// </summary>
    private static HashSet<int> FrameBlocks<TFrame>(RoomObjectFrameImages<TFrame> images) =>
        new(images.All.Values
            .SelectMany(image => image.Cells.Values)
            .Where(block => block.Shows == RoomBlockShown.Block)
            .Select(block => block.Block));
}
