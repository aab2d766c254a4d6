using System.Collections.Immutable;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Source-authored Crocomire rumble sequences.</summary>
static partial class CrocomireRumbleDefinitions
{
    /// <summary>The seven budgeted one- and two-entry oscillations.</summary>
    internal static ImmutableArray<CrocomireRumbleOscillation> Oscillations { get; } =
    [
        new(0, -1, 10, 1),
        new(1, -1, 8, 1),
        new(1, -2, 12, 1),
        new(2, -2, 16, 2),
        new(2, -4, 16, 2),
        new(1, -2, 8, 1),
        new(1, -1, 3, 1),
    ];
}
