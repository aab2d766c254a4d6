namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// The map scroll's timing and stride.
/// </summary>
public static partial class MapScrollDefinitions
{
	/// <summary>The step age at which the view moves.</summary>
	public const int PulseTick = 4;

	public const int StepTicks = 8;

	/// <summary>The pixels one step scrolls the view.</summary>
	public const int StepPixels = 8;

	/// <summary>
	/// Registers only the name. The constants are compiled into callers, so changing one needs
	/// those callers rebuilt.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(MapScrollDefinitions)))
			return;
		__registry.Name(typeof(MapScrollDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollDefinitions"));
	}
}
