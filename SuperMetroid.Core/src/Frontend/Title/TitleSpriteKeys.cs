
/*
 * Holds the installed key for each title sprite, which frame names and JSON conversion use; each
 * key is its member's name.
 */
namespace SuperMetroid.Core.Frontend.Title;

internal static partial class TitleSpriteKeys
{
    internal static InstalledKeys<TitleSprite> Installed { get; } = new(
        new Dictionary<TitleSprite, string>
        {
            [TitleSprite.SuperMetroidLogo] = nameof(TitleSprite.SuperMetroidLogo),
            [TitleSprite.NintendoCopyright] = nameof(TitleSprite.NintendoCopyright)
        });
}
