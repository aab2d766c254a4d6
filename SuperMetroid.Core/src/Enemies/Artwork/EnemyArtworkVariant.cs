using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// One interchangeable set of artwork for a single artwork sheet: the graphics themselves
/// together with the changes they make at run time.
/// </summary>
public sealed partial class EnemyArtworkVariant<TSheet> : IStateGraphNode where TSheet : class
{
    internal readonly Dictionary<string, EncounterArtwork[]> changingEncounters;
    internal readonly Dictionary<string, CorpsePicturePlacement> corpsePictures;

    public EnemyArtworkVariant(
        string name,
        TSheet sheet,
        IReadOnlyDictionary<string, EncounterArtwork[]> changingEncounters,
        IReadOnlyDictionary<string, CorpsePicturePlacement> corpsePictures)
    {
        // Name and sheet are required. Ensure.NotNull is applied to every argument before anything
        // is stored.
        Name = Ensure.NotNull(name);
        Sheet = Ensure.NotNull(sheet);
        // Both tables are copied, so later edits to the caller's dictionaries do not reach this
        // set. Keys match by ordinal, case-sensitive comparison. The EncounterArtwork arrays
        // inside are shared, not copied.
        this.changingEncounters = new Dictionary<string, EncounterArtwork[]>(Ensure.NotNull(changingEncounters), StringComparer.Ordinal);
        this.corpsePictures = new Dictionary<string, CorpsePicturePlacement>(Ensure.NotNull(corpsePictures), StringComparer.Ordinal);
    }

    public string Name { get; }

    public TSheet Sheet { get; }

    /// <summary>Which encounters' artwork changes when the given frame is drawn, or none.</summary>
    public IReadOnlyList<EncounterArtwork> ChangingEncounters(string frame)
    {
        // The stored array is returned as it is. A frame with no entry gets an empty list, never
        // null.
        return changingEncounters.TryGetValue(frame, out EncounterArtwork[]? encounters) ? encounters : Array.Empty<EncounterArtwork>();
    }

    /// <summary>Where this artwork set draws its corpse sprite for the named kill animation
    /// frame, or <c>null</c> when it draws none for it.</summary>
    public CorpsePicturePlacement? CorpsePlacement(string picture)
    {
        // Returns null, not an exception, when the set draws no corpse sprite for the frame.
        return corpsePictures.TryGetValue(picture, out CorpsePicturePlacement? placement) ? placement : null;
    }
}
