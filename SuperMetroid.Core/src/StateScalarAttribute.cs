namespace SuperMetroid.Core;

/// <summary>
/// Marks a value the state graph writes as a scalar and records the bound it stays below
/// (MaximumExclusive); the generated writer and restoring constructor write and read it as any
/// other scalar.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
public sealed class StateScalarAttribute : Attribute
{
    public ulong MaximumExclusive { get; init; }
}
