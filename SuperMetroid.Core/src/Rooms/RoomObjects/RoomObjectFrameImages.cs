using System.IO;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Frame pictures for a room object.</summary>
internal sealed partial class RoomObjectFrameImages<TFrame> : IStateGraphNode
{
  internal RoomObjectFrameImages(IReadOnlyDictionary<TFrame, RoomObjectFrameImage> images)
  {
    All = Ensure.NotNull(images);
  }

  /// <summary>All frame pictures, by their stable frame keys.</summary>
  internal IReadOnlyDictionary<TFrame, RoomObjectFrameImage> All { get; }

  /// <summary>The picture of one stable frame.</summary>
  internal RoomObjectFrameImage Image(TFrame frame)
  {
    // A missing key means the installed pictures are incomplete, so this throws
    // InvalidDataException instead of returning null; callers always receive a picture.
    if (!All.TryGetValue(frame, out RoomObjectFrameImage? image))
      throw new InvalidDataException($"No installed picture of {typeof(TFrame).Name} {frame}.");

    return image;
  }
}
