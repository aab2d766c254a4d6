using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>
/// The composed enemy spritemap frames with their names, in the same order as the composed frames.
/// </summary>
internal sealed partial class EnemySpritemapFrameList : IReadOnlyCollection<EnemyFrameName>
{
    /// <summary>
    /// Built once per instance, so the names follow the composed frame order exactly; the array is
    /// wrapped without copying.
    /// </summary>
    readonly ImmutableArray<EnemyFrameName> frames = ImmutableCollectionsMarshal.AsImmutableArray(EnemySpritemapComposedFrames.Frames
        .Select(frame => new EnemyFrameName(frame, EnemyFrameNameDefinitions.Names[frame]))
        .ToArray());

    public int Count => frames.Length;

    /// <summary>
    /// The cast is needed because ImmutableArray's own enumerator is a struct that does not
    /// implement IEnumerator&lt;T&gt;.
    /// </summary>
    public IEnumerator<EnemyFrameName> GetEnumerator() => ((IEnumerable<EnemyFrameName>)frames).GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}
