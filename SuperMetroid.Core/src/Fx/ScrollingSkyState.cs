using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// The scrolling sky's phases, and what they produce on each frame the game advances.
/// </summary>
[StateGraph]
public sealed partial class ScrollingSkyState
{
	private readonly Dictionary<SkyDrift, FixedCoordinate> _phases;

	/// <summary>
	/// Creates the state for <paramref name="sky"/>, with every band at rest.
	/// </summary>
	/// <param name="hasBands">
	/// Whether the room has any bands at all; for a room without them <see cref="Publish"/>
	/// returns nothing.
	/// </param>
	public ScrollingSkyState(ScrollingSky sky, bool hasBands = true)
	{
		HasBands = hasBands;
		Sky = sky;
		// Every defined drift gets a zero phase up front, so the indexers below always find their
		// key.
		_phases = ScrollingSkyBandDefinitions.Drifts.ToDictionary(drift => drift, _ => default(FixedCoordinate));
		ShowsDrift = hasBands;
	}

	/// <summary>Whether the room this belongs to has any bands at all.</summary>
	public bool HasBands { get; }

	/// <summary>The room's configured sky.</summary>
	public ScrollingSky Sky { get; }

	/// <summary>The camera row the last frame was shown for.</summary>
	public int CameraRow { get; private set; }

	/// <summary>Whether the drift was advanced for the last frame.</summary>
	internal bool ShowsDrift { get; set; }

	/// <summary>The whole pixel the drift is at this instant; what differs between two frames.</summary>
	internal int OffsetOf(SkyDrift drift) => _phases[Ensure.NotNull(drift)].Whole;

	/// <summary>
	/// Advances by one game frame; a frozen one instead marks the frame as showing no drift at all,
	/// so the same diagnostic can tell a paused game from a broken one.
	/// </summary>
	public void ProcessFrame(Position16<RoomPixels> camera, bool timeIsFrozen)
	{
		if (timeIsFrozen)
		{
			// Returns before the phases advance and before CameraRow updates, so the drift resumes
			// from the same phase.
			ShowsDrift = false;
			return;
		}

		// A room without bands never reports drift, even on running frames.
		ShowsDrift = HasBands;

		if (HasBands)
		{
			foreach (SkyDrift drift in ScrollingSkyBandDefinitions.Drifts)
			{
				// The fractional part carries over, so a slow drift changes the published whole
				// pixel only once enough has built up.
				_phases[drift] = _phases[drift].MovedBy(drift.Speed);
			}
		}

		CameraRow = (camera - Position16<RoomPixels>.Zero).Y;
	}

	/// <summary>Publishes what is shown this frame, or <c>null</c> for a room without bands.</summary>
	public ScrollingSkyLayer? Publish(Position16<RoomPixels> camera)
	{
		if (!HasBands)
		{
			return null;
		}

		ImmutableArray<SkyBand> bands = ScrollingSkyBandDefinitions.Bands;
		ImmutableArray<ShownSkyBand>.Builder shown = ImmutableArray.CreateBuilder<ShownSkyBand>(bands.Length);

		for (int index = 0; index < bands.Length; index++)
		{
			// Each band ends where the next begins, so shown bands never leave gaps. The last band
			// runs to a fixed end row.
			int end = index + 1 < bands.Length ? bands[index + 1].TopRow : 1280;
			shown.Add(new ShownSkyBand(bands[index].TopRow, end, OffsetOf(bands[index].Drift)));
		}

		return new ScrollingSkyLayer(
			(camera - Position16<RoomPixels>.Zero).Y,
			shown.MoveToImmutable(),
			ShowsDrift);
	}

}
