namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>
/// Where Mother Brain's room flash rows and the final room's colours stand in
/// <see cref="CartridgeTables.MotherBrainSourceDefinitions.RoomColors.FlashBank"/>. The repository's
/// sources give neither, so both stand empty: the room-colour file is written without them, and
/// <see cref="MotherBrainRoomColorFile.Read"/> refuses it until they are listed.
/// </summary>
public static partial class MotherBrainRoomFlashSourceDefinitions
{
    /// <summary>The address of each flash row's 24 colours, in the order the flash shows them.</summary>
    internal static IReadOnlyList<int> FlashColors { get; } = [];

    /// <summary>The address of the final room's 24 colours, if known.</summary>
    internal static int? FinalRoomColors { get; } = null;
}
