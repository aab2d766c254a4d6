namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// A room's background image plane, held as the room's sky pictures.
/// </summary>
public sealed partial class SkyPictures(RoomBackgroundImagePlane image)
{
    /// <summary>The captured image itself.</summary>
    public RoomBackgroundImagePlane Image { get; } =
        Ensure.NotNull(image, nameof(image));
}
