namespace SuperMetroid.Core.Enemies.Nuclear;

/// <summary>
/// Enemy-owned lookup for Waffle sweep motion definitions.
/// </summary>
[StateGraph]
internal static partial class NuclearWaffleSweeps
{
    /// <summary>
    /// Built on first access and cached in the property's backing field, so every later lookup
    /// reuses the same table. Only Backward and Forward directions have entries.
    /// </summary>
    private static IdentityTable<NuclearWaffleSweepDirection, NuclearWaffleSweepDefinition> SweepByDirection =>
        field ??= new IdentityTable<NuclearWaffleSweepDirection, NuclearWaffleSweepDefinition>(
            new Dictionary<NuclearWaffleSweepDirection, NuclearWaffleSweepDefinition>
            {
                [NuclearWaffleSweepDirection.Backward] = NuclearWaffleDefinitions.BackwardSweep,
                [NuclearWaffleSweepDirection.Forward] = NuclearWaffleDefinitions.ForwardSweep
            });

    /// <summary>
    /// Finds the sweep definition associated with the given vertical direction.
    /// </summary>
    internal static NuclearWaffleSweepDefinition Sweep(NuclearWaffleSweepDirection direction)
        => SweepByDirection[direction];
}
