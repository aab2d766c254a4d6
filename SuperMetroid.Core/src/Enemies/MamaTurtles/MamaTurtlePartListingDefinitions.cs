namespace SuperMetroid.Core.Enemies.MamaTurtles;

/// <summary>Mama Turtle's part listing, in part-listing slot order: the Mama followed by her four Baby Turtles.</summary>
internal static partial class MamaTurtlePartListingDefinitions
{
    /// <summary>
    /// Slot 0 is the Mama; slots 1 to 4 hold the Baby Turtles.
    /// </summary>
    internal static EnemyComposite<EnemyDefinitionId> Listing { get; } = new(
        [
            EnemyDefinitionId.MamaTurtle,
            ..DefinitionRun.Repeated(EnemyDefinitionId.BabyTurtle, 4),
        ]);
}
