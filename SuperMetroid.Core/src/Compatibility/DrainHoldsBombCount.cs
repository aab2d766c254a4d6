using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>The bomb count each fire instantiation loads -- $7E:09C5 while the drain's enemy health reads bad.</summary>
internal static partial class DrainHoldsBombCount
{
    internal const int Held = 0x0005;
    /// <summary>
    /// With zero loaded, a fire instantiation carries no bombs.
    /// </summary>
    internal const int Released = 0x0000;
}
