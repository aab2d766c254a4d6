/*
 * Registers ChozoStatueDraws with the state graph as a named catalog whose one member, Family, is
 * exposed through a delegate. It also registers the ChozoStatueDraw enum and the draw family built
 * over it, which the Family member depends on.
 */
namespace SuperMetroid.Core.Enemies.Chozo;

using System;

internal static partial class ChozoStatueDraws
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ChozoStatueDraws))) return;
        __registry.Name(typeof(ChozoStatueDraws), new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueDraws", Array.Empty<Type>()));
        // The false argument is passed through to the registry unchanged; the shown code does not
        // say what it controls.
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw", Array.Empty<Type>()), false);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDrawFamily<global::SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw", Array.Empty<Type>()), false);
        global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDrawFamily<global::SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw>.__StateRegister(__registry);
        // The member reads Family through a lambda, so the value is fetched whenever the registry
        // calls it rather than copied at registration.
        __registry.Catalog(typeof(ChozoStatueDraws), new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueDraws", Array.Empty<Type>()), new StateGraphCatalogMember("Family", () => Family));
    }

    /// <summary>
    /// Runs during static initialization of the class, so touching any static member marks the type
    /// with StateGraphCatalogInitializations.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(ChozoStatueDraws));
}
