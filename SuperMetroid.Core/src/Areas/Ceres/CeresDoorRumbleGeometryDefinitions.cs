/*
 * Holds a fixed list of four room-pixel offsets for the Ceres door rumble's explosions and
 * describes that list to a state-graph registry. __StateRegister names the class, registers the
 * Offset16 of RoomPixels type and a sequence of it, and then catalogs ExplosionOffsets. The static
 * flag at the end calls Mark for this type when the class is initialized.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresDoorRumbleGeometryDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is registered for this class.
        if (!__registry.Begin(typeof(CeresDoorRumbleGeometryDefinitions)))
        {
            return;
        }
        __registry.Name(typeof(CeresDoorRumbleGeometryDefinitions), new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresDoorRumbleGeometryDefinitions"));
        global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.Sequence<global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.Sequence<global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        // The catalog member reads ExplosionOffsets through a lambda, so the list is fetched when
        // the catalog asks for it rather than copied here.
        __registry.Catalog(typeof(CeresDoorRumbleGeometryDefinitions), new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresDoorRumbleGeometryDefinitions"), new StateGraphCatalogMember(@"ExplosionOffsets", () => ExplosionOffsets));
    }

    internal static IReadOnlyList<Offset16<RoomPixels>> ExplosionOffsets { get; } =
        [
            new Offset16<RoomPixels>(2, 12),
            new Offset16<RoomPixels>(-2, 22),
            new Offset16<RoomPixels>(0, 4),
            new Offset16<RoomPixels>(-4, -8),
        ];

    private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(CeresDoorRumbleGeometryDefinitions));
}
