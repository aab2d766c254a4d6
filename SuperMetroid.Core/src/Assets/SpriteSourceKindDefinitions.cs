namespace SuperMetroid.Core.Assets;

/// <summary>
/// How the named sources group: the picture group each shaded source
/// belongs to.
/// </summary>
public static partial class SpriteSourceKindDefinitions
{
    /// <summary>
    /// Kinds without an entry here belong to no shaded picture group.
    /// </summary>
    public static readonly IReadOnlyDictionary<SpriteSourceKind, GameplayPictures> GroupShaded =
        new Dictionary<SpriteSourceKind, GameplayPictures>
        {
            [SpriteSourceKind.EscapeTimer] = GameplayPictures.EscapeTimer,
        };
}
