/*
 * Holds the step cadence and the sidestep rule for leaving the shell.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

internal static partial class MamaTurtleCadenceDefinitions
{
    internal static readonly UpdateCadence LeavingShellStep = new UpdateCadence(2, 0);

    /// <summary>
    /// Odd heights sidestep left: 3 gives true, 4 gives false.
    /// </summary>
    internal static bool LeavingShellSidestepsLeftAt(int height) => (height & 1) != 0;
}
