/*
 * Holds fixed integer values for fly motion, and registers the static class with the state graph
 * under its name only.
 */
#nullable enable
namespace SuperMetroid.Core.Enemies.Flies;

static internal partial class FlyMotionDefinitions
{
    internal const int AttackHorizontalRange = 112;
    internal const int CircleTurnSteps = 16;
    internal const int RetreatBeyondDive = 1;
    internal const int AttackCooldown = 24;
    internal const int DiveAcrossSpeed = 2;
    internal const int DiveDownSpeed = 4;

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Flies.FlyMotionDefinitions)))
        {
            return;
        }

        // Only a name is registered, with no writer, reader or visitor, because a static class has
        // no instances to save or restore.
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Flies.FlyMotionDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Flies.FlyMotionDefinitions"));
    }
}
