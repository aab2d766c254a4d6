namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// The changes Crocomire's fight makes to its arena's blocks: the bridge cleared whole, one bridge
/// block crumbling or cleared, and the invisible wall cleared or raised. Each has one shape in
/// CrocomireArenaObjectDrawDefinitions and one installed key.
/// </summary>
public enum CrocomireArenaMutation
{
    ClearBridge,
    CrumbleBridgeBlock,
    ClearBridgeBlock,
    ClearInvisibleWall,
    CreateInvisibleWall,
}
