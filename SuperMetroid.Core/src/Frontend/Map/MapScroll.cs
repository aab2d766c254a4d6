using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// The scrollable map's state: the framing, the scroll limits and the
/// current scroll offset, moved one step at a time toward a held
/// direction while that direction can still scroll.
/// </summary>
public sealed partial class MapScroll : IStateGraphNode
{
	/// <summary>
	/// Framing must be non-null; limits and scroll are stored as given, with no clamping.
	/// </summary>
	internal MapScroll(MapFraming framing, MapScrollLimits limits, Offset16<MapPixels> scroll)
	{
		Framing = Ensure.NotNull(framing);
		Limits = limits;
		Scroll = scroll;
	}

	private MapFraming Framing { get; }

	private MapScrollLimits Limits { get; }

	public Offset16<MapPixels> Scroll
	{
		get;
		private set;
	}

	/// <summary>
	/// The step in flight, or null when between steps.
	/// </summary>
	internal MapScrollStep? StepUnderWay
	{
		get;
		set;
	}

	/// <summary>
	/// The starting view: horizontally centred on the limits and shifted
	/// to keep the player inside the frame, vertically placed by the
	/// framing's centre line and adjusted when the player stands near
	/// its top.
	/// </summary>
	public static MapScroll Centred(MapFraming framing, MapScrollLimits limits, Position16<MapPixels> player)
	{
		Ensure.NotNull(framing);
		// Centres on the limits, then keeps the player's X relative to left within 32..224.
		// Example: limits 0..512 give left 128; player X 400 gives camera 272, so left becomes 176
		// and camera 224.
		int left = limits.Left + (limits.Right - limits.Left) / 2 - 128;
		int camera = player.X - left;
		if (camera > 224)
			left += camera - 224;
		else if (camera <= 32)
			left -= 32 - camera;

		// Integer division truncates, so an odd span loses its half pixel.
		int heightOffset = limits.Top + (limits.Bottom - limits.Top) / 2 + 16;
		int centre = MapScreenConversions.RoundDownToMapTile(framing.CentreLine - heightOffset);
		int y = -centre;

		// standing is player.Y - y. At 64 or less, y drops to put the player at 64, but Max never
		// leaves y below -40. Example: centre 20, player Y 30 gives standing 50, so y becomes -34.
		int standing = player.Y + centre;
		if (standing <= 64)
		{
			y -= 64 - standing;
			y = Math.Max(y, -40);
		}
		return new MapScroll(framing, limits, new(left, y));
	}

	/// <summary>
	/// Built per instance on first use; the lambdas read Limits and Scroll when called, so they
	/// follow later moves. Not saved; a restored instance rebuilds it. Equal values block Left and
	/// Up but allow Right and Down.
	/// </summary>
	private IdentityTable<MapScrollDirection, Func<bool>> ScrollsToward
	{
		get => field ??= new(
			new Dictionary<MapScrollDirection, Func<bool>>
			{
				[MapScrollDirection.Left] = () => Limits.Left - Scroll.X < Framing.LeftEdge,
				[MapScrollDirection.Right] = () => Limits.Right - Scroll.X >= Framing.RightEdge,
				[MapScrollDirection.Up] = () => Limits.Top - Scroll.Y < Framing.TopEdge,
				[MapScrollDirection.Down] = () => Limits.Bottom - Scroll.Y >= Framing.BottomEdge,
			});
	}

	public bool CanScroll(MapScrollDirection direction) => ScrollsToward[direction]();

	/// <summary>
	/// Starts a step toward the first direction in
	/// <see cref="MapScrollControls.Directions"/> that is held and can
	/// scroll when no step is under way, drops a downward step that can no
	/// longer scroll, and advances the step, moving <see cref="Scroll"/> on
	/// its <see cref="MapScrollDefinitions.PulseTick"/> tick. Returns true
	/// when the step completes.
	/// </summary>
	public bool Step(ControllerButton heldInput)
	{
		// A step starts only between steps, so held input is ignored mid-step. Any and First test
		// Directions in the same order, so Left beats Right and Up beats Down.
		if (StepUnderWay == null && MapScrollControls.Directions.Any(direction => StartsStep(direction, heldInput)))
			StepUnderWay = new(MapScrollControls.Directions.First(direction => StartsStep(direction, heldInput)));
		// Only a downward step is cancelled at its limit; other directions run to completion.
		if (StepUnderWay is { Direction: MapScrollDirection.Down } && !CanScroll(MapScrollDirection.Down))
			StepUnderWay = null;
		if (StepUnderWay is not { } step)
			return false;
		// A move on PulseTick still applies on the call where Count reports completion.
		bool moves = step.Updates.Count();
		if (step.Updates.Age == MapScrollDefinitions.PulseTick)
			Scroll += MapScrollControls.StepOffset(step.Direction);
		if (!moves)
			return false;
		StepUnderWay = null;
		return true;
	}

	private bool StartsStep(MapScrollDirection direction, ControllerButton heldInput) =>
		CanScroll(direction) && (heldInput & MapScrollControls.ButtonFor(direction)) != ControllerButton.None;

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Map_MapScroll(IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Frontend_Map_MapScroll(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Frontend_Map_MapScroll(IStateGraphWriter __writer)
	{
		// The count and field order must match the restoring constructor.
		__writer.Fields(4);
		__writer.Field(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_0);
		__writer.Write(Framing);
		__writer.Field(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_1);
		__writer.WriteValue<MapScrollLimits>(Limits);
		__writer.Field(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_2);
		__writer.WriteValue<Offset16<MapPixels>>(Scroll);
		__writer.Field(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_3);
		__writer.Write(StepUnderWay);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Frontend_Map_MapScroll(IStateGraphVisitor __visitor)
	{
		// Only Framing and StepUnderWay are visited; Limits and Scroll are written as values.
		__visitor.Child(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_0, Framing);
		__visitor.Child(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_3, StepUnderWay);
	}

	private void __StateVisit_SuperMetroid_Core_Frontend_Map_MapScroll(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Frontend_Map_MapScroll(__visitor);
	}

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Map_MapScroll_0 = new("SuperMetroid.Core.Frontend.Map.MapScroll", "Framing");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Map_MapScroll_1 = new("SuperMetroid.Core.Frontend.Map.MapScroll", "Limits");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Map_MapScroll_2 = new("SuperMetroid.Core.Frontend.Map.MapScroll", "Scroll");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Map_MapScroll_3 = new("SuperMetroid.Core.Frontend.Map.MapScroll", "StepUnderWay");

	[SetsRequiredMembers]
	private MapScroll(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		__reader.Created(this);
		__reader.Fields(4);
		__reader.Field(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_0);
		Framing = __reader.Read<MapFraming>();
		__reader.Field(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_1);
		Limits = __reader.Read<MapScrollLimits>();
		__reader.Field(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_2);
		Scroll = __reader.Read<Offset16<MapPixels>>();
		__reader.Field(__StateField_SuperMetroid_Core_Frontend_Map_MapScroll_3);
		StepUnderWay = __reader.Read<MapScrollStep>();
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(MapScroll)))
			return;
		__registry.Node<MapScroll>(
			new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScroll"),
			(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Map_MapScroll(__writer),
			__reader => new MapScroll(__reader, default),
			(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Map_MapScroll(__visitor));
		Offset16<MapPixels>.__StateRegister(__registry);
		__registry.Method<Func<MapScrollDirection, bool>>("SuperMetroid.Core.Frontend.Map.MapScroll::CanScroll(SuperMetroid.Core.Frontend.Map.MapScrollDirection)", __target => __target is MapScroll scroll ? new Func<MapScrollDirection, bool>(scroll.CanScroll) : null);
	}
}
