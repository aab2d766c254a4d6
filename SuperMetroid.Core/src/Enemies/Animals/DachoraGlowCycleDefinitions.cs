using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Immutable owner definitions for the adjacent Dachora glow frame cycles.
/// </summary>
internal static partial class DachoraGlowCycleDefinitions
{
    /// <summary>The four-tick one-step speed glow cycle used by the second and third species.</summary>
    internal static DachoraGlowCycle SpeedStep { get; } = DachoraGlowCycle.At(1, 16);

    /// <summary>The first speed reset glow frame.</summary>
    internal static DachoraGlowCycle SpeedEnd { get; } = DachoraGlowCycle.At(4, 16);

    /// <summary>The residual speed glow value after a completed ordinary glow.</summary>
    internal static DachoraGlowCycle SpeedRestart { get; } = DachoraGlowCycle.At(3, 16);

    /// <summary>The four-tick one-step super Shinespark glow cycle.</summary>
    internal static DachoraGlowCycle ShineStep { get; } = DachoraGlowCycle.At(1, 0);

    /// <summary>The first super Shinespark glow reset frame.</summary>
    internal static DachoraGlowCycle ShineEnd { get; } = DachoraGlowCycle.At(4, 0);

    /// <summary>The nonzero first frame installed by the Running movement mode.</summary>
    internal static DachoraGlowCycle RunStart { get; } = DachoraGlowCycle.At(0, 1);

    /// <summary>No glow effect.</summary>
    internal static DachoraGlowCycle Cleared { get; } = DachoraGlowCycle.At(0, 0);
}
