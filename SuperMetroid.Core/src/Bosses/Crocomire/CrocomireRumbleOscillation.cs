using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// Describes one rumble oscillation bounce.
/// </summary>
/// <param name="ReturnOffset">Signed subpixel offset that the routine returns to before extending.</param>
/// <param name="ExtremeOffset">Signed subpixel offset reached during the oscillation.</param>
/// <param name="Repeats">Number of oscillation bounces performed.</param>
/// <param name="Speed">Speed argument supplied to the oscillation routine.</param>
internal readonly partial record struct CrocomireRumbleOscillation(
    int ReturnOffset,
    int ExtremeOffset,
    int Repeats,
    int Speed) : IStateGraphNode;
