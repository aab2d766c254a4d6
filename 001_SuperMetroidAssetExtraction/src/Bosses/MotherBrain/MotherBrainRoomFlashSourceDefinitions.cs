namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>
/// Where Mother Brain's room flash and final-room colours stand in the cartridge
/// (MotherBrainSourceDefinitions.RoomColors.FlashBank) is data the repository lacks, so
/// MotherBrainRoomColorExtractor writes their rows black.
/// </summary>
public static partial class MotherBrainRoomFlashSourceDefinitions;
