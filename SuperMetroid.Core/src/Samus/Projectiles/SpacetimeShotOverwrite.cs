namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The Spazer, Plasma and Ice shot, whose animation overwrites the game's progression as it plays.
/// </summary>
internal sealed partial class SpacetimeShotOverwrite : SamusShotBehavior
{
    /// <summary>
    /// Each update applies the progression overwrite of the shot's current beat and place.
    /// </summary>
    internal override void Run(SamusShotUpdate update) =>
        update.Shots.Combos.RunSpaceTimeProgressionOverwrite(update.Progression, update.Held);
}
