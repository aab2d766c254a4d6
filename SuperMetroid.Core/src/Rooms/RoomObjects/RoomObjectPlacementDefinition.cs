namespace SuperMetroid.Core.Rooms.RoomObjects
{
    using SuperMetroid.Core.Spatial;

    /// <summary>One placed room object: the definition and where it is placed.</summary>
    internal readonly partial record struct RoomObjectPlacementDefinition(global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomBlocks> Block, RoomObjectPlacementSetup Setup, RoomObjectSite Site = RoomObjectSite.RoomGrid) : global::SuperMetroid.Core.IStateGraphNode;
} // SuperMetroid.Core.Rooms.RoomObjects
