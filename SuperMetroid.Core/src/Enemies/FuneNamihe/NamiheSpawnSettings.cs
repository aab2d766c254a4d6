using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FuneNamihe;

/// <summary>
/// Extends the shared facing and launch speed with a vertical proximity value.
/// </summary>
internal sealed partial record NamiheSpawnSettings(
    HorizontalDirection Facing,
    SignedEightEight LaunchSpeed,
    int YProximity) : FuneNamiheSpawnSettings(Facing, LaunchSpeed);
