using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Xray;

namespace SuperMetroid.Core.Samus.Abilities.Artwork;

/// <summary>
/// Every X-ray room overlay this installation carries, together with the blocks that mark
/// each tank kind under the X-ray.
/// </summary>
public sealed partial class InstalledXrayOverlays : IStateGraphNode
{
    /// <summary>
    /// Keyed by exactly the TankKinds, a copy of the caller's map.
    /// </summary>
    private readonly Dictionary<InWorldCollectibleKind, RoomBlockAppearance> tankBlocks;
    /// <summary>
    /// Each overlay appears once, with a non-empty array copied at construction.
    /// </summary>
    internal readonly Dictionary<XrayRoomOverlayDefinition, XrayRoomOverlayVisual[]> rooms;

    /// <summary>
    /// The tank kinds an X-ray reveal marks by an installed block.
    /// </summary>
    public static IReadOnlyCollection<InWorldCollectibleKind> TankKinds { get; } =
    [
        InWorldCollectibleKind.EnergyTank,
        InWorldCollectibleKind.MissileTank,
        InWorldCollectibleKind.SuperMissileTank,
        InWorldCollectibleKind.PowerBombTank,
    ];

    /// <summary>
    /// Builds the installed overlays' blocks and the tanks' blocks.
    /// </summary>
    /// <exception cref="InvalidDataException">
    /// <paramref name="tankBlocks"/> does not name exactly <see cref="TankKinds"/>, an
    /// overlay is empty or listed twice, or a required overlay is missing.
    /// </exception>
    public InstalledXrayOverlays(
        IReadOnlyDictionary<InWorldCollectibleKind, RoomBlockAppearance> tankBlocks,
        IEnumerable<XrayRoomOverlayBlocks> rooms)
        : this(tankBlocks, rooms, XrayRoomOverlayDefinitions.All)
    {
    }

    /// <summary>
    /// Overlays beyond requiredOverlays are kept. Only a missing required one fails.
    /// </summary>
    internal InstalledXrayOverlays(
        IReadOnlyDictionary<InWorldCollectibleKind, RoomBlockAppearance> tankBlocks,
        IEnumerable<XrayRoomOverlayBlocks> rooms,
        IEnumerable<XrayRoomOverlayDefinition> requiredOverlays)
    {
        Ensure.NotNull(tankBlocks);
        Ensure.NotNull(rooms);
        // TankKinds holds no duplicates, so equal counts with every tank kind present leave room
        // for no other key.
        if (tankBlocks.Count != TankKinds.Count || TankKinds.Any(tank => !tankBlocks.ContainsKey(tank)))
        {
            throw new InvalidDataException(
                $"X-ray tank visuals name {string.Join(", ", tankBlocks.Keys)} instead of exactly the tank kinds {string.Join(", ", TankKinds)}.");
        }
        // The copy keeps later changes to the caller's dictionary out of this object.
        this.tankBlocks = tankBlocks.ToDictionary();

        this.rooms = [];
        foreach ((XrayRoomOverlayDefinition overlay, var blocks) in rooms)
        {
            Ensure.NotNull(overlay, nameof(overlay));
            // A false TryAdd means the overlay is listed twice. The build throws and never
            // overwrites the first entry.
            if (blocks == null || blocks.Count == 0 || !this.rooms.TryAdd(overlay, blocks.ToArray()))
            {
                throw new InvalidDataException($"Invalid X-ray room overlay {overlay.Name}.");
            }
        }
        // This runs after every room is added, so the order of rooms does not matter. An empty
        // requiredOverlays demands nothing.
        foreach (XrayRoomOverlayDefinition required in Ensure.NotNull(requiredOverlays))
        {
            if (!this.rooms.ContainsKey(required))
            {
                throw new InvalidDataException($"Missing required X-ray room overlay {required.Name}.");
            }
        }
    }

    /// <summary>The block depicting <paramref name="tank"/> under the X-ray.</summary>
    /// <exception cref="ArgumentOutOfRangeException">
    /// <paramref name="tank"/> is not one of the <see cref="TankKinds"/>.
    /// </exception>
    public RoomBlockAppearance TankBlock(InWorldCollectibleKind tank)
    {
        // Only the four TankKinds can be found, since the constructor admitted no other key.
        return tankBlocks.TryGetValue(tank, out RoomBlockAppearance appearance)
            ? appearance
            : throw new ArgumentOutOfRangeException(nameof(tank), tank,
                "The X-ray reveals only a tank by an installed block.");
    }

    /// <summary>
    /// The installed blocks an X-ray reveal writes for <paramref name="overlay"/>.
    /// </summary>
    /// <exception cref="InvalidDataException"><paramref name="overlay"/> is not installed.</exception>
    public IReadOnlyList<XrayRoomOverlayVisual> RoomBlocks(XrayRoomOverlayDefinition overlay)
    {
        return rooms.TryGetValue(Ensure.NotNull(overlay), out XrayRoomOverlayVisual[] blocks)
            ? blocks
            : throw new InvalidDataException($"Missing installed X-ray room overlay {overlay.Name}.");
    }
}
