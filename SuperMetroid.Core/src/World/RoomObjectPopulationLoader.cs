/*
 * Walks a population's placements in order. For each one it resolves the block position through
 * the room level, allocates a place from the shared pool and either marks it as an off-room held
 * door or runs the placement's own setup. Scroll trigger blocks are bound once, after the whole
 * loop.
 */
using System;
using System.Collections.Immutable;
using System.IO;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

/// <summary>Loads a decoded room's typed object placements after door destinations are bound.</summary>
internal sealed partial class RoomObjectPopulationLoader(
    RoomObjectPopulationLoaderDependencies dependencies,
    RoomObjectThrownProjectileSpawners thrown) : IStateGraphNode
{
    /// <summary>
    /// Both dependencies are null-checked at construction, so the methods below use them without
    /// further checks.
    /// </summary>
    private readonly RoomObjectPopulationLoaderDependencies _families =
        Ensure.NotNull(dependencies, nameof(dependencies));
    private readonly RoomObjectThrownProjectileSpawners _thrown =
        Ensure.NotNull(thrown, nameof(thrown));

    /// <summary>Allocates places and sets up every typed object entry in encounter order.</summary>
    public void LoadRoomPopulation(
        RoomObjectRoom room,
        RoomObjectPopulation population,
        RoomObjectServices services)
    {
        Ensure.NotNull(room, nameof(room));
        Ensure.NotNull(population, nameof(population));
        Ensure.NotNull(services, nameof(services));
        // An indexed loop keeps the index available for the error message below.
        for (var index = 0; index < population.Placements.Length; index++)
        {
            var placement = population.Placements.Span[index];
            var kind = placement.Kind;
            Position16<RoomBlocks> block;
            try
            {
                // Only RoomGrid placements use GridBlock; every other site resolves through
                // BlockOffTheGrid.
                block = placement.Site == RoomObjectSite.RoomGrid
                    ? room.Level.GridBlock(placement.Block)
                    : room.Level.BlockOffTheGrid(placement.Block);
            }
            catch (ArgumentOutOfRangeException error)
            {
                // A bad block is reported as a data error naming the population, index, kind,
                // block, site and setup, with the range error kept as the inner exception.
                throw new InvalidDataException(
                    $"Room-object population {population.Name} placement {index} " +
                    $"room object {kind} has block ({placement.Block.X},{placement.Block.Y}) outside its {placement.Site} " +
                    $"and setup {placement.Setup}.", error);
            }

            var place = AllocateRoomPopulationPlace(block);
            // When the pool has no free place, this placement is dropped silently and the loop
            // moves on to the next.
            if (place is null)
                continue;

            if (placement.Site == RoomObjectSite.OffTheRoom)
            {
                // Original setup `1E9B` accepts only callers whose A byte promises an
                // off-the-room held block but never calls the supplied routine:
                // <source>bank_000.asm:12265,12284-12291</source>.
                place.Become(new OffRoomDoorHeldPlaceObject());
                continue;
            }

            // A new setup bundle is built for each placement, so each setup sees only its own
            // place.
            placement.Setup.SetUp(new RoomObjectFamilySetups(new()
            {
                Room = room,
                Bosses = services.Bosses,
                Place = place,
                Families = _families,
                Thrown = _thrown,
            }));
        }

        // Runs even when the population has no placements.
        _families.Scrolls.BindTriggerBlocks(room.Level);
    }

    private RoomObjectPlace? AllocateRoomPopulationPlace(Position16<RoomBlocks> block)
    {
        var place = _families.Places.Spawn();
        if (place is null)
            return null;

        // The block is assigned before the place is returned, so setup code already sees its
        // position.
        place.Block = block;
        return place;
    }
}
