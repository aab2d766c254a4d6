namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>Centralized name formatting for hot appearance paths.</summary>
public static partial class AppearancePictureNames
{
    private const int NameBufferChars = 256;
}
