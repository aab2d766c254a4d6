/*
 * Gives the frame count of each Dachora colour phase.
 */
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Animals;

public static partial class DachoraColorDefinitions
{
    public const int AnimatedFrameCount = 4;

    /// <summary>
    /// Default has one still frame, while Speed and Shine both use AnimatedFrameCount, so changing
    /// that constant changes both phases.
    /// </summary>
    internal static readonly IdentityTable<DachoraColourPhase, int> PhaseFrameCounts = new(
        new Dictionary<DachoraColourPhase, int>
        {
            [DachoraColourPhase.Default] = 1,
            [DachoraColourPhase.Speed] = AnimatedFrameCount,
            [DachoraColourPhase.Shine] = AnimatedFrameCount,
        });
}
