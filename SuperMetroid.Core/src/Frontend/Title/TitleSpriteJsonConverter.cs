
/*
 * Reads and writes title sprites as JSON through their installed key names.
 */
namespace SuperMetroid.Core.Frontend.Title;

internal sealed partial class TitleSpriteJsonConverter : InstalledKeyJsonConverter<TitleSprite>
{
    public TitleSpriteJsonConverter()
        : base(TitleSpriteKeys.Installed)
    {
    }
}
