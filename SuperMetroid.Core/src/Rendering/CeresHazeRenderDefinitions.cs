/*
 * Holds three integer constants for the Ceres haze and registers only the class name with the
 * state graph, since the class has no instance state to write.
 */
namespace SuperMetroid.Core.Rendering;

internal static partial class CeresHazeRenderDefinitions
{
	internal const int RampFirstLine = 0x40;

	internal const int BandHeight = 8;

	internal const int MaximumComponent = 15;

	internal static void __StateRegister ( IStateGraphRegistry __registry ) {
		if ( !__registry.Begin(typeof(CeresHazeRenderDefinitions)) ) {
			return;
		}
		__registry.Name(typeof(CeresHazeRenderDefinitions),
			new StateGraphName("SuperMetroid.Core.Rendering.CeresHazeRenderDefinitions"));
	}
}
