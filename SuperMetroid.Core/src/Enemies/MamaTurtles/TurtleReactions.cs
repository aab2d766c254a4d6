/*
 * Holds the two species-specific reactions, for touch and for shots, used by turtle enemies.
 */
namespace SuperMetroid.Core.Enemies.MamaTurtles;

[StateGraph]
[StateGraph(Notes = "Turtle-specific touch and projectile interactions.")]
internal static partial class TurtleReactions
{
    /// <summary>
    /// TurtleEntity compares occupant definitions against this instance.
    /// </summary>
    internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Turtle.Touch");

    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Turtle.Shot");
}
