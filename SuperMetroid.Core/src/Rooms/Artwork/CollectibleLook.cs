namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>The two looks of a collectible's picture.</summary>
public enum CollectibleLook
{
    Primary,
    Alternate,
}
