namespace SuperMetroid.Core.Assets;

/// <summary>
/// Every sprite sheet resource installed, keyed by its stable identity rather than by any one architecture's load key,
/// so game code and a selected architecture each reach the same object even though their key spaces numericalise differently.
/// </summary>
public sealed partial class InstalledSpriteSheets : IStateGraphNode
{
    /// <summary>
    /// Filled by copying the caller's entries, so later changes to that dictionary don't reach the
    /// catalogue. Get throws KeyNotFoundException for an id that isn't installed.
    /// </summary>
    private readonly Dictionary<SpriteSheetId, SpriteSheet> sheets;

    /// <summary>
    /// Creates a catalogue of installed sheets.
    /// </summary>
    public InstalledSpriteSheets(IReadOnlyDictionary<SpriteSheetId, SpriteSheet> sheets)
        => this.sheets = new(Ensure.NotNull(sheets, nameof(sheets)));

    /// <summary>The sheet installed under <paramref name="sheet"/>.</summary>
    public SpriteSheet Get(SpriteSheetId sheet) => sheets[sheet];
}
