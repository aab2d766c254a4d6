using System.CodeDom.Compiler;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies.Drawing;

namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// A table of collision elements per enemy frame.
/// </summary>
internal sealed partial class EnemyFrameCollision<TElement> : IEnumerable<KeyValuePair<EnemyFrameId, TElement[]>>, IStateGraphNode
{
    readonly Dictionary<EnemyFrameId, TElement[]> _elements = new Dictionary<EnemyFrameId, TElement[]>();

    internal void Add(EnemyFrameId frame, TElement[] elements)
    {
        // Dictionary.Add throws if the frame already has elements, so each frame is added once.
        _elements.Add(frame, elements);
    }

    /// <summary>Lets a table be written with index initializers; like Add, a frame set twice throws.</summary>
    internal TElement[] this[EnemyFrameId frame]
    {
        set => Add(frame, value);
    }

    /// <summary>Every frame's elements, in the order the frames were added.</summary>
    internal IEnumerable<TElement[]> Values => _elements.Values;

    internal bool Contains(EnemyFrameId? frame)
    {
        // A null frame is never contained.
        return frame is { } f && _elements.ContainsKey(f);
    }

    internal bool TryGet(EnemyFrameId? frame, out TElement[] elements)
    {
        if (frame is { } f && _elements.TryGetValue(f, out TElement[]? found))
        {
            elements = found;
            return true;
        }

        // On a miss, including a null frame, the out value is an empty array rather than null.
        elements = Array.Empty<TElement>();
        return false;
    }

    internal TElement[] Of(EnemyFrameId? frame)
    {
        if (!TryGet(frame, out TElement[] elements))
        {
            // Throws for a null frame or an unlisted one. A frame added with an empty array is
            // returned without throwing.
            throw new InvalidDataException($"Enemy frame {frame} has no {typeof(TElement).Name} collision.");
        }

        return elements;
    }

    public IEnumerator<KeyValuePair<EnemyFrameId, TElement[]>> GetEnumerator() => _elements.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
