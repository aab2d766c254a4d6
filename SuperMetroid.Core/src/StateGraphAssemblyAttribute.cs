/*
 * Assembly-level attribute carrying two init-only flags, PartialTypesOnly and Catalogs; the state
 * graph registry records only its name, not the flag values.
 */
namespace SuperMetroid.Core;

[AttributeUsage(AttributeTargets.Assembly)]
public sealed partial class StateGraphAssemblyAttribute : Attribute
{
    public bool PartialTypesOnly { get; init; }

    public bool Catalogs { get; init; }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StateGraphAssemblyAttribute))) { return; }

        __registry.Name(typeof(StateGraphAssemblyAttribute), new StateGraphName("SuperMetroid.Core.StateGraphAssemblyAttribute"));
    }
}
