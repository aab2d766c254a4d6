/*
 * Registers only a name for the static PowampMotion class, and only when Begin returns true.
 */
namespace SuperMetroid.Core.Enemies.Powamp;

partial class PowampMotion
{
    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PowampMotion)))
        {
            return;
        }
        __registry.Name(typeof(PowampMotion), new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampMotion"));
    }
}
