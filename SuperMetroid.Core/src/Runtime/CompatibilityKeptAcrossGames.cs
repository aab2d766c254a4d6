/*
 * Groups four compatibility settings (boost cadence, save-choice input cadence, message-box pauses
 * and camera fractions) into one record whose required init-only properties must all be set when
 * it is created.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Runtime;

internal sealed partial record CompatibilityKeptAcrossGames
{
    /// <summary>
    /// Names each of the four properties through nameof, so a rename follows automatically but a
    /// newly added property must also be listed here.
    /// </summary>
    [StateGraphConstructor([nameof(UnauthoredBoostCadence), nameof(SaveChoiceInput), nameof(MessageBoxPauses), nameof(CameraFractions)])]
    private partial CompatibilityKeptAcrossGames(IStateGraphReader __reader, StateGraphRestore __restore);
    public required UnauthoredBoostCadence UnauthoredBoostCadence { get; init; }
    public required SaveChoiceInputCadence SaveChoiceInput { get; init; }
    public required MessageBoxPauses MessageBoxPauses { get; init; }
    public required CameraFractionsKeptAcrossGames CameraFractions { get; init; }
}
