using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MorphBallEye;
/// <summary>Projector eye lens body.</summary>
[StateGraphArgument(nameof(Facing))]
internal sealed partial record MorphBallEyeBodySpawnSettings(HorizontalDirection Facing) : MorphBallEyeSpawnSettings;
