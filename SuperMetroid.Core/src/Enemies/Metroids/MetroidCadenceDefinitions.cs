using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>Cadences belonging to Metroid, named after the shared parts that use them.</summary>
internal static partial class MetroidCadenceDefinitions
{
	internal static readonly UpdateCadence DrainSound = new(8, 7);

	internal static readonly UpdateAlternation HurtOuterBodiesShowOwnColours = new(2);
}
