/*
 * Looks up a maw's aim in the shared attack table to get its attack segment, and registers the
 * class by name with a state-graph registry.
 */
namespace SuperMetroid.Core.Enemies.YappingMaws;

internal static partial class YappingMawBites
{
	internal static YappingMawSegment AttackForDirection(YappingMawAim aim)
	{
		return YappingMawAnimationDefinitions.Attacks[aim];
	}

	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		// When Begin returns false, the name is not registered.
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBites))) { return; }
		__registry.Name(typeof(global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBites), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawBites"));
	}
}
