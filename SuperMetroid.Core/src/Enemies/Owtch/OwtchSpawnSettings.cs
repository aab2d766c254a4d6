using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Enemies.Owtch;
/// <summary>Owtch spawn parameters.</summary>
internal sealed partial record OwtchSpawnSettings(OwtchBehaviorState InitialBehavior, int UndergroundWait, SignedSixteenSixteen Speed, int TravelDistance) : EnemySpawnSettings;
