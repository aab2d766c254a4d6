/*
 * Merges the pictures a spawned object can show into one lookup, from the variant's own sheet if
 * any plus one named frame per common sheet, beside a set of names that draw nothing. The
 * constructor makes sure each name is drawn or blank but never both, and Frame and ShowsNothing
 * throw InvalidDataException on a name in neither.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>The sheet(s) supplying one thing's spawned-object pictures: the variant's own sheet first, then the common ones.</summary>
public sealed partial class SpawnedObjectSheet : IStateGraphNode
{
    internal readonly Dictionary<string, SpriteSheetFrame> frames;
    internal readonly HashSet<string> empty;

    public SpawnedObjectSheet(SpriteSheet? own, IReadOnlyDictionary<string, SpriteSheet> common, IReadOnlySet<string> empty)
    {
        Ensure.NotNull(common);
        // Ordinal comparison throughout, so picture names match case-sensitively.
        frames = own == null ? new Dictionary<string, SpriteSheetFrame>(StringComparer.Ordinal) : new Dictionary<string, SpriteSheetFrame>(own.frames, StringComparer.Ordinal);
        var sheets = new List<SpriteSheet>();
        if (own != null)
            sheets.Add(own);
        // Common entries are walked in ordinal key order so Sheets comes out the same on every
        // run, and a sheet that supplies several pictures is listed once, at its first picture.
        foreach (var (picture, sheet) in common.OrderBy(entry => entry.Key, StringComparer.Ordinal))
        {
            Ensure.NotNull(sheet, nameof(sheet));
            if (!frames.TryAdd(picture, sheet.Frame(picture)))
                throw new InvalidDataException($"Spawned-object picture {picture} is on the variant's own sheet and on common sheet {sheet.Image.Name}.");
            if (!sheets.Contains(sheet))
                sheets.Add(sheet);
        }
        Sheets = [.. sheets];
        this.empty = new HashSet<string>(Ensure.NotNull(empty), StringComparer.Ordinal);
        // This check runs only after every frame is gathered, so a blank name that clashes with
        // either an own or a common picture is caught.
        var empties = this.empty.FirstOrDefault(frames.ContainsKey);
        if (empties is not null)
            throw new InvalidDataException($"Spawned-object picture {empties} shows nothing, yet a sheet holds it.");
    }

    public IReadOnlyList<SpriteSheet> Sheets { get; }

    public SpriteSheetFrame Frame(string picture)
    {
        if (!frames.TryGetValue(picture, out var frame))
            throw new InvalidDataException($"No spawned-object sheet of {string.Join(", ", Sheets.Select(sheet => sheet.Image.Name))} holds picture {picture}.");
        return frame;
    }

    /// <summary>Whether the spawned object is invisible in this picture.</summary>
    public bool ShowsNothing(string picture)
    {
        // Fail on a picture name that is neither drawn nor blank — almost certainly a typo.
        if (empty.Contains(picture))
            return true;
        if (!frames.ContainsKey(picture))
            throw new InvalidDataException($"No spawned-object sheet of {string.Join(", ", Sheets.Select(sheet => sheet.Image.Name))} holds picture {picture}.");
        return false;
    }
}
