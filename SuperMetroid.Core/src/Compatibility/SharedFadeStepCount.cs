using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The brightness-table step the flashes share, counted from zero at fade start.
/// SuperMetroid/constants/Misc.asm:109-113
/// </summary>
public sealed partial class SharedFadeStepCount : IStateGraphNode
{
    /// <summary>
    /// The current brightness-table step.
    /// </summary>
    public int Step { get; private set; }

    /// <summary>
    /// Whether the flash has advanced past its first step.
    /// </summary>
    public bool IsPastStart => Step != 0;

    /// <summary>
    /// Counts one flash frame up.
    /// </summary>
    public void Advance() => Step++;

    /// <summary>
    /// Returns the step to the flash's start.
    /// </summary>
    public void Reset() => Step = 0;
}
