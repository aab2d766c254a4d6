/*
 * Registers the static door cap tables with the state graph: the type's name, the types behind its
 * two tables, and a catalog through which the registry reaches them.
 */
namespace SuperMetroid.Core.Rooms.Doors;

internal static partial class DoorCaps
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DoorCaps))) { return; }
        __registry.Name(
            typeof(DoorCaps),
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCaps"));
        // DoorCapShownPaint and its identity table are the types of PaintsShown; DoorCapLook and
        // its sequence are those of OpeningLooks.
        __registry.Enum<DoorCapShownPaint>(
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapShownPaint"),
            false);
        IdentityTable<DoorCapShownPaint, System.Func<DoorCapPaint, DoorCapPaint>>.__StateRegister(__registry);
        __registry.Enum<DoorCapLook>(
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapLook"),
            false);
        __registry.Sequence<DoorCapLook>();
        __registry.Enum<DoorCapLook>(
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapLook"),
            false);
        __registry.Sequence<DoorCapLook>();
        __registry.Enum<DoorCapShownPaint>(
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapShownPaint"),
            false);
        IdentityTable<DoorCapShownPaint, System.Func<DoorCapPaint, DoorCapPaint>>.__StateRegister(__registry);
        // The getters are lambdas inside the class, so the private PaintsShown can be read
        // whenever the registry asks for it.
        __registry.Catalog(
            typeof(DoorCaps),
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCaps"),
            new StateGraphCatalogMember("OpeningLooks", () => OpeningLooks),
            new StateGraphCatalogMember("PaintsShown", () => PaintsShown));
    }

    /// <summary>
    /// Calls Mark for this type during its static initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(DoorCaps));
}
