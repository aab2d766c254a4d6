/*
 * Holds the installed room level artworks keyed by level id and hands them out by id, failing with
 * InvalidDataException when one is absent. The public constructor copies the given map and checks
 * that each entry is non-null with its own key as Level. It then checks that every required level
 * is present. The map is written and restored as a single dictionary field through the state graph
 * writer and reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms;

/// <summary>Finite set of visual layouts from installed sources; absence
/// means content is unavailable, not fallback art.</summary>
public sealed partial class RoomLevelArtworks : IStateGraphNode
{
    /// <summary>
    /// Keyed by RoomLevelId. After the public constructor runs, each value's Level equals its key.
    /// </summary>
    internal readonly Dictionary<RoomLevelId, RoomLevelArtwork> layouts;

    public RoomLevelArtworks(IReadOnlyDictionary<RoomLevelId, RoomLevelArtwork> layouts,
        IEnumerable<RoomLevelId> requiredLevels)
    {
        Ensure.NotNull(layouts, nameof(layouts));
        // Copying first means later changes to the caller's dictionary do not alter this set, and
        // the checks run against the copy.
        this.layouts = new Dictionary<RoomLevelId, RoomLevelArtwork>(layouts);
        foreach (var (key, value) in this.layouts)
        {
            // A layout filed under another level's key is rejected, for example an artwork for
            // level B stored under key A.
            if (value is null || value.Level != key)
            {
                throw new InvalidDataException($"Room visual layout key {key} must contain its matching nonnull layout.");
            }
        }
        // Required levels are checked after the key checks. With layouts for A only, required
        // levels A and B throw on B. An empty sequence adds no check, and a repeated level is
        // simply checked again.
        foreach (var level in Ensure.NotNull(requiredLevels, nameof(requiredLevels)))
        {
            if (!this.layouts.ContainsKey(level))
            {
                throw new InvalidDataException($"Installed room visual layouts lack required level {level}.");
            }
        }
    }

    /// <summary>
    /// Throws InvalidDataException rather than KeyNotFoundException, treating a missing level as
    /// missing content.
    /// </summary>
    public RoomLevelArtwork Get(RoomLevelId level) => layouts.TryGetValue(level, out var value)
        ? value
        : throw new InvalidDataException($"Installed room visual layouts lack level {level}.");
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomLevelArtworks_0 = new("SuperMetroid.Core.Rooms.RoomLevelArtworks", "layouts");
    void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomLevelArtworks(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomLevelArtworks(__writer);
    }
    void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomLevelArtworks(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtworks_0);
        // The whole dictionary is written as the only field.
        __writer.Write(layouts);
    }
    void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomLevelArtworks(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtworks_0, layouts);
    }
    void __StateVisit_SuperMetroid_Core_Rooms_RoomLevelArtworks(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomLevelArtworks(__visitor);
    }
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomLevelArtworks(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtworks_0);
        layouts = __reader.Read<global::System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Rooms.LevelData.RoomLevelId, global::SuperMetroid.Core.Rooms.RoomLevelArtwork>>();
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) { __StateRegister(__registry); }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomLevelArtworks))) {
            return;
        }
        __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomLevelArtworks", global::System.Array.Empty<global::System.Type>()), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Rooms.RoomLevelArtworks __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomLevelArtworks(__writer), (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Rooms.RoomLevelArtworks(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (global::SuperMetroid.Core.Rooms.RoomLevelArtworks __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomLevelArtworks(__visitor));
        // Registers the dictionary type that the writer and reader use for layouts.
        __registry.Dictionary<global::SuperMetroid.Core.Rooms.LevelData.RoomLevelId, global::SuperMetroid.Core.Rooms.RoomLevelArtwork>();
    }
}
