/*
 * Names the border pieces of the file select screen, numbered from zero in declaration order.
 */
namespace SuperMetroid.Core.Frontend.FileSelect.Artwork;

public enum FileSelectBorder
{
    Main,
    Copy,
    Clear,
    Description,
    Header,
    LeftDescription,
    LowerDescription,
    RightDescription,
}
