/*
 * Joins the opening and repeated explosion lists into one thirteen-entry schedule, and gives steps
 * into it at its start and at the start of the repeated part.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

public static partial class PhantoonDeathExplosions
{
    /// <summary>
    /// Opening entries fill indices 0 to 4 and repeated entries fill 5 to 12.
    /// </summary>
    internal static IReadOnlyList<PhantoonDeathExplosionDefinition> Schedule { get; } =
    [
        .. PhantoonDeathExplosionDefinitions.Opening,
        .. PhantoonDeathExplosionDefinitions.Repeated
    ];

    public static ListStep<PhantoonDeathExplosionDefinition> First => ListStep<PhantoonDeathExplosionDefinition>.FirstOf(Schedule);

    /// <summary>
    /// The index is Opening.Length, 5, so this step follows any change to the opening list's size.
    /// </summary>
    public static ListStep<PhantoonDeathExplosionDefinition> FirstRepeated =>
        ListStep<PhantoonDeathExplosionDefinition>.At(
            Schedule,
            PhantoonDeathExplosionDefinitions.Opening.Length);
}
