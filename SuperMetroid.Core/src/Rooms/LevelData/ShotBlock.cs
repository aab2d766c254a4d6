namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// A handled shootable reaction paired with its authoritative behavior model.
/// </summary>
public sealed partial class ShotBlock : IStateGraphNode
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ShotBlock"/> class.
    /// </summary>
    /// <param name="reaction">
    /// The stored shootable reaction, also known as reaction.
    /// </param>
    /// <param name="response">
    /// The behavior selected by the reaction.
    /// </param>
    internal ShotBlock(ShootableReaction reaction, ShotBlockReaction response)
    {
        // Construction is internal. ShotBlockReactions creates one instance per Handled entry,
        // pairing each reaction with its Handled value.
        Reaction = reaction;
        Response = response;
    }

    /// <summary>
    /// Gets the stored shootable reaction.
    /// </summary>
    public ShootableReaction Reaction { get; }

    /// <summary>
    /// Gets the behavior selected by the reaction.
    /// </summary>
    public ShotBlockReaction Response { get; }
}
