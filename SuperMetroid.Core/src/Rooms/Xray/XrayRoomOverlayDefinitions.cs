namespace SuperMetroid.Core.Rooms.Xray;

/// <summary>
/// The screens the Xray room overlay applies to.
/// </summary>
public static partial class XrayRoomOverlayDefinitions
{
    /// <summary>The Bomb Torizo animal escape screen.</summary>
    public static XrayRoomOverlayDefinition BombTorizoAnimalEscapeBlocks { get; } = new("BombTorizoAnimalEscapeBlocks");

    /// <summary>
    /// Every screen the overlay applies to.
    /// </summary>
    public static IReadOnlyList<XrayRoomOverlayDefinition> All { get; } =
        [BombTorizoAnimalEscapeBlocks];
}
