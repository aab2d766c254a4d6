namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Display values for the save-station animation family.</summary>
internal static partial class SaveStationAnimationDefinitions
{
    /// <summary>Number of ten-frame source intervals while save data persists.</summary>
    public const int SaveAnimationLoops = 21;
}
