namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// The complete cinematic-actor data committed for the scripted destruction.
/// </summary>
public sealed partial class CeresDestructionArtwork
{
    /// <summary>
    /// Both tables are stored exactly as given, so the reveal and destruction data travel together
    /// as one unit.
    /// </summary>
    internal CeresDestructionArtwork(
        CeresRevealActorPlacements revealActors,
        CeresDestructionActorPlacements destructionActors)
    {
        RevealActors = revealActors;
        DestructionActors = destructionActors;
    }

    /// <summary>
    /// Actor placements used by the reveal sequence.
    /// </summary>
    public CeresRevealActorPlacements RevealActors { get; }

    /// <summary>
    /// Gameplay and colour bindings used by the destruction sequence.
    /// </summary>
    public CeresDestructionActorPlacements DestructionActors { get; }
}
