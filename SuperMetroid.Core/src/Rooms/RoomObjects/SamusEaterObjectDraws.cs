/*
 * Supplies the eater's draw family, which resolves each SamusEaterDraw frame to its collision
 * shape through the shared Shapes table, and describes this class to a state-graph registry.
 * Registration records the class name, the frame enum, the family type and a catalog entry for
 * Family.
 */
using System;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class SamusEaterObjectDraws
{
    /// <summary>
    /// Each frame's collision is looked up in the shared Shapes table, so a new draw frame also
    /// needs a shape added there.
    /// </summary>
    internal static RoomObjectDrawFamily<SamusEaterDraw> Family { get; } =
        new("Samus Eater", frame =>
            RoomObjectDrawFamily<SamusEaterDraw>.Defined(SamusEaterObjectDrawDefinitions.Shapes, frame));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is registered for this type.
        if (!__registry.Begin(typeof(SamusEaterObjectDraws))) return;
        __registry.Name(typeof(SamusEaterObjectDraws), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDraws"));
        __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw"));
        // The generic family type registers its own details with the same registry.
        SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDrawFamily<SamusEaterDraw>.__StateRegister(__registry);
        __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw"));
        SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDrawFamily<SamusEaterDraw>.__StateRegister(__registry);
        // The lambda reads Family when the catalog member is read, not when it is registered.
        __registry.Catalog(typeof(SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDraws), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDraws"), new StateGraphCatalogMember("Family", () => Family));
    }

    /// <summary>
    /// Static field initializers run in textual order, so Family is already assigned when Mark
    /// runs.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusEaterObjectDraws));
}
