/*
 * Holds one room background image plane and, through Map, passes that plane to the LibraryImage
 * case of whichever mapping the caller supplies.
 */
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Gameplay;

public sealed partial record LibraryImageBackground : ShownRoomBackground
{
    public LibraryImageBackground(RoomBackgroundImagePlane image)
    {
        Image = Ensure.NotNull(image, nameof(image));
    }

    internal RoomBackgroundImagePlane Image { get; }

    public override TResult Map<TResult>(IShownRoomBackgroundMapping<TResult> mapping)
    {
        return Ensure.NotNull(mapping, nameof(mapping)).LibraryImage(Image);
    }
}
