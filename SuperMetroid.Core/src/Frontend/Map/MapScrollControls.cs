/*
 * Holds the fixed per-direction tables that MapScroll.Step uses to scroll the map: the order in
 * which directions are tried, the button that must be held for each direction and the offset one
 * step adds to the scroll. The button and offset tables are keyed by MapScrollDirection and are
 * built once, when the class's static properties are initialized.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// The scrollable map's direction tables: the order directions are tried
/// in, the offset one step scrolls in each direction and the button that
/// holds each direction.
/// </summary>
internal static partial class MapScrollControls
{
	/// <summary>
	/// MapScroll.Step starts its step in the first direction in this order that is both held and
	/// able to scroll. For example, with Left and Up both held and both able to scroll, Left is
	/// chosen.
	/// </summary>
	public static ImmutableArray<MapScrollDirection> Directions { get; } =
		ImmutableCollectionsMarshal.AsImmutableArray(
			new[] { MapScrollDirection.Left, MapScrollDirection.Right, MapScrollDirection.Up, MapScrollDirection.Down });

	/// <summary>
	/// With StepPixels at 8, one step adds (-8, 0) for Left, (8, 0) for Right, (0, -8) for Up and
	/// (0, 8) for Down to the scroll offset. Only one axis changes per step.
	/// </summary>
	private static IdentityTable<MapScrollDirection, Offset16<MapPixels>> StepOffsets { get; } = new(
		new Dictionary<MapScrollDirection, Offset16<MapPixels>>
		{
			[MapScrollDirection.Left] = new(-MapScrollDefinitions.StepPixels, 0),
			[MapScrollDirection.Right] = new(MapScrollDefinitions.StepPixels, 0),
			[MapScrollDirection.Up] = new(0, -MapScrollDefinitions.StepPixels),
			[MapScrollDirection.Down] = new(0, MapScrollDefinitions.StepPixels),
		});

	public static Offset16<MapPixels> StepOffset(MapScrollDirection direction) => StepOffsets[direction];

	/// <summary>
	/// MapScroll.StartsStep ANDs the held input with this button, so a direction counts as held
	/// whenever its bit is set, whatever other buttons are down.
	/// </summary>
	private static IdentityTable<MapScrollDirection, ControllerButton> Buttons { get; } = new(
		new Dictionary<MapScrollDirection, ControllerButton>
		{
			[MapScrollDirection.Left] = ControllerButton.Left,
			[MapScrollDirection.Right] = ControllerButton.Right,
			[MapScrollDirection.Up] = ControllerButton.Up,
			[MapScrollDirection.Down] = ControllerButton.Down,
		});

	public static ControllerButton ButtonFor(MapScrollDirection direction) => Buttons[direction];

	/// <summary>
	/// Calls Mark for this type when the class's static fields are initialized.
	/// </summary>
	private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MapScrollControls));

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(MapScrollControls)))
			return;
		__registry.Name(typeof(MapScrollControls), new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollControls"));
		__registry.Enum<MapScrollDirection>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollDirection"), false);
		__registry.ImmutableArray<MapScrollDirection>();
		Offset16<MapPixels>.__StateRegister(__registry);
		IdentityTable<MapScrollDirection, Offset16<MapPixels>>.__StateRegister(__registry);
		__registry.Enum<ControllerButton>(new StateGraphName("SuperMetroid.Core.Input.ControllerButton"), true);
		IdentityTable<MapScrollDirection, ControllerButton>.__StateRegister(__registry);
		__registry.Enum<MapScrollDirection>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollDirection"), false);
		__registry.Enum<ControllerButton>(new StateGraphName("SuperMetroid.Core.Input.ControllerButton"), true);
		IdentityTable<MapScrollDirection, ControllerButton>.__StateRegister(__registry);
		Offset16<MapPixels>.__StateRegister(__registry);
		IdentityTable<MapScrollDirection, Offset16<MapPixels>>.__StateRegister(__registry);
		// Exposes Buttons and StepOffsets to the state graph by name; Directions is not one of the
		// catalog members.
		__registry.Catalog(
			typeof(MapScrollControls),
			new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollControls"),
			new[]
			{
				new StateGraphCatalogMember("Buttons", () => Buttons),
				new StateGraphCatalogMember("StepOffsets", () => StepOffsets),
			});
	}
}
