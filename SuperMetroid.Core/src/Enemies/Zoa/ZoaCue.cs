using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Zoa;

[StateGraph]
internal readonly partial record struct ZoaCue(SignedSixteenSixteen LaunchSpeed);
