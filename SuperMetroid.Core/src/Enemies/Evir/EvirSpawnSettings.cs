using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Evir;

/// <summary>Spawn settings preserved on an Evir <see cref="EnemyDefinition"/>.</summary>
/// <remarks>
/// Settings shared by every enemy, notably apparition registration and respawn records, belong to
/// <see cref="EnemySpawnSettings"/>. These members are the original SAX channel 1/2 values.
/// </remarks>
[StateGraph(TypeArgumentsMatchBaseType = true)]
[StateGraphEnum(AssetNamespace = "SuperMetroid.Core.Enemies.Evir")]
internal sealed partial record EvirSpawnSettings(
  EvirBodyPart Part,
  SignedSixteenSixteen Speed,
  int DirectionChangePeriod
) : EnemySpawnSettings { }
