using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shutters;

[StateGraph]
internal sealed partial record GrowingShutterSpawnSettings(
	GrowingShutterWait Wait,
	VerticalDirection Growth,
	SignedSixteenSixteen GrowthSpeed) : EnemySpawnSettings;
