namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// A run of consecutive background characters a block draws from: the first and how many.
/// </summary>
public readonly partial record struct RoomBlockCharacterRun(int FirstCharacter, int CharacterCount);
