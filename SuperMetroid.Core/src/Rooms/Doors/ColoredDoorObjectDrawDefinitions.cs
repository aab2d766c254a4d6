/*
 * Maps each drawn state of a yellow, green or red door cap to its collision layout, and registers
 * that table with a state graph registry. Each lookup uses a Draw key built from colour,
 * orientation and cap look. The dictionary is created once during static initialisation, and the
 * property has no setter. A key outside the 48 listed, such as any other colour, has no entry, so
 * reading it through the indexer throws KeyNotFoundException. For example, a green cap facing
 * right at NearlyOpen maps to MiddleClearCap, while a red cap facing up at NearlyOpen maps to
 * SolidCap. Registration names the type, then registers the types that make up the table, then
 * adds a catalog that exposes it.
 */
using SuperMetroid.Core.Rooms.LevelData;
using static SuperMetroid.Core.Rooms.Doors.ColoredDoorCaps;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Descriptive draw-collision definition metadata for exact colored door cap LevelData blocks.
/// </summary>
internal static partial class ColoredDoorObjectDrawDefinitions
{
    /// <summary>
    /// Keyed by colour, orientation and cap look. Only yellow, green and red have entries, giving 3
    /// × 4 × 4 = 48 keys. Closed caps use a shootable column for left and right and a shootable row
    /// for up and down. Ajar and HalfOpen are always solid. NearlyOpen varies by both colour and
    /// orientation, so its entries cannot be derived from orientation alone.
    /// </summary>
    internal static IReadOnlyDictionary<Draw, IReadOnlyList<RoomCollisionType>> Collisions { get; } = new Dictionary<Draw, IReadOnlyList<RoomCollisionType>>
    {
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Left, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableColumnCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Left, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Left, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Left, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.MiddleClearCap,

        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Right, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableColumnCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Right, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Right, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Right, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.SolidCap,

        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Up, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableRowCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Up, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Up, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Up, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.SolidCap,

        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Down, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableRowCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Down, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Down, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Yellow, ColoredDoorOrientation.Down, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.MiddleClearCap,

        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Left, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableColumnCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Left, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Left, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Left, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.MiddleClearCap,

        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Right, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableColumnCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Right, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Right, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Right, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.MiddleClearCap,

        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Up, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableRowCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Up, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Up, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Up, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.SolidCap,

        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Down, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableRowCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Down, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Down, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Green, ColoredDoorOrientation.Down, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.SolidCap,

        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Left, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableColumnCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Left, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Left, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Left, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.MiddleClearCap,

        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Right, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableColumnCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Right, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Right, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Right, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.MiddleClearCap,

        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Up, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableRowCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Up, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Up, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Up, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.SolidCap,

        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Down, DoorCapLook.Closed)] = DoorCapCollisionDefinitions.ShootableRowCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Down, DoorCapLook.Ajar)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Down, DoorCapLook.HalfOpen)] = DoorCapCollisionDefinitions.SolidCap,
        [new(ColoredDoorColor.Red, ColoredDoorOrientation.Down, DoorCapLook.NearlyOpen)] = DoorCapCollisionDefinitions.SolidCap,
    };

    /// <summary>
    /// Initialising this static field marks the type in StateGraphCatalogInitializations during the
    /// class's static initialisation.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(ColoredDoorObjectDrawDefinitions));

    /// <summary>
    /// Every effect of this method goes into the registry it is given; nothing is returned or
    /// stored on the class. The calls run in a fixed order: the name, then the member types, then
    /// the catalog. So by the time the catalog is added, every type it refers to is already known
    /// to that registry. Moving the catalog call above the type registrations would break that
    /// order.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returns false once this type has been handled, which stops repeated registration.
        if (!__registry.Begin(typeof(ColoredDoorObjectDrawDefinitions)))
        {
            // Leaving here on a repeat call means a registry that has already handled this type
            // keeps its first name and catalog entry untouched.
            return;
        }

        // The name is the type's namespace-qualified name. The same string is given again to
        // Catalog at the end, so the name and the catalog use one identifier for this type.
        __registry.Name(typeof(ColoredDoorObjectDrawDefinitions), new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObjectDrawDefinitions"));
        // The enum, list and map types that make up the Collisions value must be registered before
        // the catalog refers to them.
        __registry.Enum<RoomCollisionType>(new("SuperMetroid.Core.Rooms.LevelData.RoomCollisionType"));
        // Registers the list type used as each value in Collisions. Its elements are the
        // RoomCollisionType enum registered on the line before.
        __registry.Sequence<RoomCollisionType>();
        // Registers the dictionary shape of Collisions. It is keyed by Draw, and each value is the
        // RoomCollisionType list type registered just above.
        __registry.Map<Draw, IReadOnlyList<RoomCollisionType>>();
        __registry.Enum<RoomCollisionType>(new("SuperMetroid.Core.Rooms.LevelData.RoomCollisionType"));
        __registry.Sequence<RoomCollisionType>();
        __registry.Map<Draw, IReadOnlyList<RoomCollisionType>>();
        // The catalog exposes Collisions under the name "Collisions". It reads the value through
        // the getter each time it is accessed.
        __registry.Catalog(typeof(ColoredDoorObjectDrawDefinitions), new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObjectDrawDefinitions"), [new("Collisions", () => Collisions)]);
    }
}
