namespace SuperMetroid.Core;

/// <summary>
/// Marks a hand-written state-graph registration method, which the generator leaves as it
/// stands; one under another name than __StateRegister adds its registrations to the generated one.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class StateGraphRegistrarAttribute : Attribute
{
    public StateGraphRegistrarAttribute()
    {
    }

    public StateGraphRegistrarAttribute(string name) => Name = name;

    public string? Name { get; }
}
