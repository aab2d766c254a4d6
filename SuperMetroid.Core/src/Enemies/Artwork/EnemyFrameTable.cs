/*
 * Maps each frame of one visual to the EnemyFrameId it shows. Add fills the map, Of reads it, and
 * enumeration yields the stored pairs.
 */
namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// One installed table of a visual's frames, each naming its own shown frame.
/// </summary>
internal sealed partial class EnemyFrameTable<TFrame> : IEnumerable<KeyValuePair<TFrame, EnemyFrameId>>, IStateGraphNode
    where TFrame : notnull
{
    private readonly Dictionary<TFrame, EnemyFrameId> _shown = new();

    /// <summary>
    /// Adding the same frame twice throws, so each frame shows exactly one id.
    /// </summary>
    internal void Add(TFrame frame, EnemyFrameId shown) => this._shown.Add(frame, shown);

    /// <summary>
    /// A frame that was never added throws rather than yielding the default id.
    /// </summary>
    internal EnemyFrameId Of(TFrame frame) => this._shown.TryGetValue(frame, out EnemyFrameId shown) ?
        shown : throw new ArgumentOutOfRangeException(nameof(frame), frame, $"No installed frame is shown by this {typeof(TFrame).Name}.");

    public IEnumerator<KeyValuePair<TFrame, EnemyFrameId>> GetEnumerator() => this._shown.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
}
