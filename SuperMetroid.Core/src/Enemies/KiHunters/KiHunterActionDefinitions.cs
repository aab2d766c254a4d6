/*
 * Groups KiHunterAction values into a Flying set, named as the only catalog in the state-graph
 * attribute alongside the action enum and array types.
 */
namespace SuperMetroid.Core.Enemies.KiHunters;

[StateGraph(Name = "SuperMetroid.Core.Enemies.KiHunters.KiHunterActionDefinitions", Enums = new[]
{
    typeof(KiHunterAction)
}, Arrays = new[]
{
    typeof(KiHunterAction[]),
    typeof(KiHunterAction[])
}, Catalogs = new[]
{
    nameof(Flying)
})]
internal static partial class KiHunterActionDefinitions
{
    // Holds four actions, from FlyingPatrol through RecoveringFromSwoop.
    internal static readonly KiHunterAction[] Flying =
    [
        KiHunterAction.FlyingPatrol,
        KiHunterAction.Swooping,
        KiHunterAction.Swiping,
        KiHunterAction.RecoveringFromSwoop
    ];
}
