/*
 * Describes how long a Mother Brain earthquake lasts as a closed set of cases: a fixed frame
 * count, indefinitely, or stopped.
 */
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public abstract partial record MotherBrainEarthquakeLength {
	/// <summary>
	/// The private constructor keeps every case nested here, so a switch over these cases can cover
	/// them all.
	/// </summary>
	private MotherBrainEarthquakeLength() { }

	public sealed partial record Lasting(int Frames) : MotherBrainEarthquakeLength;

	public static MotherBrainEarthquakeLength Indefinite { get; } = new Unbounded();

	public static MotherBrainEarthquakeLength Stopped { get; } = new Stopping();

	private sealed partial record Unbounded : MotherBrainEarthquakeLength;

	private sealed partial record Stopping : MotherBrainEarthquakeLength;
}
