/*
 * Names the title screen's three sprite colourings, valued 0 to 2.
 */
namespace SuperMetroid.Core.Frontend.Title.Artwork;

public enum TitleSpriteColouring
{
    Text,
    Logo,
    Copyright
}
