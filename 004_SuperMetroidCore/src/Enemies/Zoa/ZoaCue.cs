using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Zoa;

[GenerateStateNode]
internal readonly record struct ZoaCue(SignedSixteenSixteen LaunchSpeed);
