
namespace SuperMetroid.Core.Rooms.RoomObjects;

// What one definition's step produced: the collectibles it picked up and the requests it leaves
// for the engine to carry out. Empty when the step had nothing to report.
public sealed partial class RoomObjectStepOutcome : IStateGraphNode
{
    /// <summary>
    /// Private and filled only through the internal methods below, so code outside this assembly
    /// can read but not add.
    /// </summary>
    private readonly List<CollectiblePickupEvent> _pickups = [];
    private readonly List<StationActivationEvent> _stationActivations = [];
    private readonly List<RoomObjectProjectileRequest> _thrownProjectiles = [];

    public RoomObjectStepOutcome()
    {
    }
    /// <summary>
    /// These views wrap the live lists rather than copies, so a caller holding one sees entries
    /// added later.
    /// </summary>
    public IReadOnlyList<CollectiblePickupEvent> Pickups => _pickups;

    public IReadOnlyList<StationActivationEvent> StationActivations => _stationActivations;

    public IReadOnlyList<RoomObjectProjectileRequest> ThrownProjectiles => _thrownProjectiles;

    internal void Collected(CollectiblePickupEvent pickup) => _pickups.Add(pickup);

    internal void StationActed(StationActivationEvent activation)
        => _stationActivations.Add(Ensure.NotNull(activation, nameof(activation)));

    internal void Threw(RoomObjectProjectileRequest projectile)
        => _thrownProjectiles.Add(Ensure.NotNull(projectile, nameof(projectile)));
}
