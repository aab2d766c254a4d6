namespace SuperMetroid.Core.Compatibility;

/// <summary>The Crash orb holds how far its echoes have travelled; a 16-bit travel folds back on itself.</summary>
[StateGraph]
public sealed partial class CrashOrbitTravelCarryover : IStateGraphNode
{
	/// <summary>The largest travel a carried 16-bit clock holds.</summary>
	internal const int LargestTravel = ushort.MaxValue;

	/// <summary>The travel at which the orb comes to rest on top of the ship.</summary>
	private const int OrbitEnd = 128;

	/// <summary>The travel each echo frame adds.</summary>
	private const int TravelStep = 4;

	/// <summary>
	/// Advance relies on this staying from 0 to 65535, which both setters keep.
	/// </summary>
	[StateGraph]
	internal int Travel { get; set; }

	/// <returns>Whether the travel's difference to the orbit's end is not negative.</returns>
	public bool Advance()
	{
		int travel = Travel + TravelStep;
		// Wraps modulo 65536: a travel of 65534 plus 4 gives 65538, stored as 2.
		Travel = travel > LargestTravel ? travel - LargestTravel - 1 : travel;
		return Spatial.CoordinateAxis.Difference(Travel, OrbitEnd) >= 0;
	}

	/// <summary>Sets the travel to <paramref name="height"/>, which must fit a 16-bit travel.</summary>
	public void LeaveEchoHeight(int height) => Travel = Ensure.BetweenInclusive(0, LargestTravel, height, nameof(height));

	/// <summary>Returns the travel to zero.</summary>
	public void Clear() => Travel = 0;
}
