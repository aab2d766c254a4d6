using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;

namespace SuperMetroid.Core.Escape;

// The escape's horizontal and diagonal shakes, with the chance of turning diagonal.
public sealed partial record EscapeDiagonalShaking(EarthquakeShake Horizontal, EarthquakeShake Diagonal, RandomChance TurnsDiagonal);
