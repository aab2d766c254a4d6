using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>The speed and range a Magdollite head is spawned with.</summary>
[StateGraph]
internal sealed partial record MagdolliteHeadSpawnSettings(SignedSixteenSixteen Speed, int Range)
    : MagdolliteSpawnSettings;
