/*
 * Marker attribute allowed only on classes and not passed on to subclasses; its registration
 * records just its name in the state graph.
 */
namespace SuperMetroid.Core;

[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed partial class SpeciesCompositionAttribute : Attribute
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SpeciesCompositionAttribute))) { return; }

        __registry.Name(typeof(SpeciesCompositionAttribute), new StateGraphName("SuperMetroid.Core.SpeciesCompositionAttribute"));
    }
}
