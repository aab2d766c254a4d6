/*
 * Stores the appearance installed for each RoomObjectSetupBlock and answers lookups through Shown,
 * which throws when a block has none. The dictionary is taken as given at construction, after a
 * null check, and is never changed by this class. The state graph writes it as one field, All. It
 * restores that field through a private reader constructor that reports the instance before
 * reading. Registration adds the enum key type and the block-to-appearance map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Rooms.LevelData;

#pragma warning disable S1104 // Public State Graph metadata fields must be writable by the restore lane.

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The installed appearance of each room-object setup block.</summary>
public sealed partial class InstalledRoomObjectSetupBlocks : IStateGraphNode
{
	/// <param name="blocks">The appearance of every installed setup block; must not be <see langword="null" />.</param>
	/// <exception cref="ArgumentNullException">
	/// <paramref name="blocks"/> is <see langword="null" />.
	/// </exception>
	internal InstalledRoomObjectSetupBlocks(
        IReadOnlyDictionary<RoomObjectSetupBlock, RoomBlockAppearance> blocks)
    {
		All = Ensure.NotNull(blocks);
    }

    /// <summary>The appearance of every installed setup block.</summary>
    internal IReadOnlyDictionary<RoomObjectSetupBlock, RoomBlockAppearance> All { get; }

    /// <summary>The appearance installed for <paramref name="block"/>.</summary>
    /// <exception cref="InvalidDataException">
    /// <paramref name="block"/> is not installed.
    /// </exception>
    internal RoomBlockAppearance Shown(RoomObjectSetupBlock block)
    {
        // A block that is absent from All does not fall back to a default; it ends in the
        // exception below.
        if (All.TryGetValue(block, out var appearance))
            return appearance;

        // InvalidDataException marks the missing block as a gap in the installed data rather than
        // a bad argument. Its message carries the block's value.
        throw new InvalidDataException($"No installed picture of room-object setup block {block}.");
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks_0);
        // The whole dictionary is written as one value under the field name All.
        __writer.Write(All);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks_0, All);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private InstalledRoomObjectSetupBlocks(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is reported before All is read, which matches the order in the picture
        // class.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks_0);
        // All is assigned only here and in the public constructor.
        All = __reader.Read<IReadOnlyDictionary<RoomObjectSetupBlock, RoomBlockAppearance>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(InstalledRoomObjectSetupBlocks)))
        {
            return;
        }

        __registry.Node<InstalledRoomObjectSetupBlocks>(
            new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectSetupBlocks", Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks(__writer),
            __reader => new InstalledRoomObjectSetupBlocks(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks(__visitor),
            null);
        __registry.Enum<RoomObjectSetupBlock>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSetupBlock", Array.Empty<Type>()), false);
        // Registers the map of block to appearance that All is read back as.
        __registry.Map<RoomObjectSetupBlock, RoomBlockAppearance>();
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectSetupBlocks_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectSetupBlocks", "All");
}
