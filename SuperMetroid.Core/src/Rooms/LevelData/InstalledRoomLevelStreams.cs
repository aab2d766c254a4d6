/*
 * Holds the installed stream of each room level and the door blocks each room places in a level it
 * uses, with all entries checked when the object is built. The internal constructor takes both
 * maps along with the sets of levels and room-level uses that must be present. It rejects any
 * extra, missing or null entry and any door block outside its level's grid, then copies the
 * entries into its own dictionaries. Get and DoorBlocks look entries up and throw when one is
 * absent. The rest writes, restores and visits the two dictionaries through the state graph, and
 * the restore path reads them back without running the constructor's checks.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>Installed level streams and the door blocks of each room's use of a level.</summary>
public sealed partial class InstalledRoomLevelStreams : IStateGraphNode
{
    /// <summary>
    /// Keyed by level id; after the internal constructor, every required level has exactly one
    /// non-null stream and no other level is present.
    /// </summary>
    internal readonly Dictionary<RoomLevelId, InstalledRoomLevel> levels;
    /// <summary>
    /// Keyed by room and level together; each list holds only blocks inside its level's grid, and
    /// the list passed to the constructor is stored as is.
    /// </summary>
    readonly Dictionary<RoomLevelUse, IReadOnlyList<RoomDoorBlock>> doorBlocks;

    internal InstalledRoomLevelStreams(
        IReadOnlyDictionary<RoomLevelId, InstalledRoomLevel> levels,
        IEnumerable<RoomLevelId> requiredLevels,
        IReadOnlyDictionary<RoomLevelUse, IReadOnlyList<RoomDoorBlock>> doorBlocks,
        IEnumerable<RoomLevelUse> requiredUses)
    {
        Ensure.NotNull(levels, nameof(levels));

        // Duplicates in requiredLevels collapse in the set, so a level listed twice is still
        // required once.
        var requiredLevelSet = Ensure.NotNull(requiredLevels, nameof(requiredLevels)).ToHashSet();
        this.levels = new Dictionary<RoomLevelId, InstalledRoomLevel>(levels.Count);
        foreach (var (level, stream) in levels)
        {
            // A level outside the required set fails here, before any door block is examined.
            if (!requiredLevelSet.Contains(level))
                throw new InvalidDataException($"Installed room levels contain unknown level {level}.");

            this.levels.Add(level, stream ?? throw new InvalidDataException(
                $"Installed room level {level} is null."));
        }

        // This second pass catches required levels the input never named; an empty required set
        // with an empty map passes both loops.
        foreach (var level in requiredLevelSet)
            if (!this.levels.ContainsKey(level))
                throw new InvalidDataException($"Installed room levels lack required level {level}.");

        var requiredUseSet = Ensure.NotNull(requiredUses, nameof(requiredUses)).ToHashSet();
        this.doorBlocks = new Dictionary<RoomLevelUse, IReadOnlyList<RoomDoorBlock>>(
            Ensure.NotNull(doorBlocks, nameof(doorBlocks)).Count);
        foreach (var (use, blocks) in doorBlocks)
        {
            if (!requiredUseSet.Contains(use))
                throw new InvalidDataException(
                    $"Installed door blocks name level {use.Level} for {use.Room.Name}, whose states do not use it.");

            if (blocks is null)
                throw new InvalidDataException(
                    $"Installed door blocks of {use.Room.Name} in level {use.Level} are null.");

            // Get works here only because the loop above has already filled this.levels. A use
            // whose level has no stream throws Get's "lacks level" error, not a door-block error.
            // A block that size.Contains rejects throws, naming the grid as size.X by size.Y.
            var size = Get(use.Level).Size;
            foreach (var block in blocks)
                if (!size.Contains(block.Block))
                    throw new InvalidDataException(
                        $"{use.Room.Name}'s door block {block.Block} lies outside level {use.Level}'s {size.X}x{size.Y}-block grid.");

            this.doorBlocks.Add(use, blocks);
        }
        // As with levels, this second pass rejects required uses that had no entry at all.
        foreach (var use in requiredUseSet)
            if (!this.doorBlocks.ContainsKey(use))
                throw new InvalidDataException(
                    $"Installed door blocks lack {use.Room.Name}'s level {use.Level}.");
    }

    /// <summary>The installed block stream of the named use.</summary>
    public IReadOnlyList<RoomDoorBlock> DoorBlocks(RoomDefinition room, RoomLevelId level)
    {
        // room is checked for null before the key is built, so a null room throws from Ensure and
        // never reaches the message that reads room.Name.
        if (!doorBlocks.TryGetValue(new RoomLevelUse(Ensure.NotNull(room, nameof(room)), level), out var blocks))
            throw new InvalidDataException(
                $"Installed room-level data lacks {room.Name}'s door blocks in level {level}.");

        return blocks;
    }

    /// <summary>The installed stream of a level.</summary>
    public InstalledRoomLevel Get(RoomLevelId level)
    {
        // A missing level surfaces as InvalidDataException, the same type the constructor and
        // DoorBlocks throw.
        if (!levels.TryGetValue(level, out var stream))
            throw new InvalidDataException($"Installed room-level data lacks level {level}.");

        return stream;
    }

    /// <summary>
    /// Restore constructor, reached only through the reader factory registered in __StateRegister.
    /// It reads the two fields in the order and under the keys that __StateWriteOwn writes them, so
    /// changing one side without the other breaks saved state. None of the internal constructor's
    /// checks run here, and Created announces the instance to the reader before any field is read.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private InstalledRoomLevelStreams(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams_0);
        levels = __reader.Read<global::System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Rooms.LevelData.RoomLevelId, global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevel>>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams_1);
        doorBlocks = __reader.Read<global::System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Rooms.LevelData.RoomLevelUse, global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Rooms.LevelData.RoomDoorBlock>>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before registering anything.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams)))
            return;

        __registry.Node<global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams>(
            new StateGraphName("SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams", global::System.Array.Empty<global::System.Type>()),
            (IStateGraphWriter __writer, global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams(__writer),
            (IStateGraphReader __reader) =>
                new global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams(__reader, default(StateGraphRestore)),
            (global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams __value, IStateGraphVisitor __visitor) =>
                __value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams(__visitor),
            null);
        // The dictionary and sequence types of both fields are registered as well;
        // Sequence<RoomDoorBlock> covers the lists stored as doorBlocks values.
        __registry.Dictionary<global::SuperMetroid.Core.Rooms.LevelData.RoomLevelId, global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevel>();
        __registry.Sequence<global::SuperMetroid.Core.Rooms.LevelData.RoomDoorBlock>();
        __registry.Dictionary<global::SuperMetroid.Core.Rooms.LevelData.RoomLevelUse, global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Rooms.LevelData.RoomDoorBlock>>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams(IStateGraphWriter __writer)
    {
        // The field count and order must match the restore constructor.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams_0);
        __writer.Write(levels);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams_1);
        __writer.Write(doorBlocks);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams(IStateGraphVisitor __visitor)
    {
        // Both dictionaries are reported as children, under the same field keys used for writing
        // and reading.
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams_0, levels);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams_1, doorBlocks);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams(__visitor);
    }

    /// <summary>
    /// These keys are shared by writing, reading and visiting; the second argument names the field
    /// each one stands for.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams", "levels");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_InstalledRoomLevelStreams_1 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams", "doorBlocks");
}
