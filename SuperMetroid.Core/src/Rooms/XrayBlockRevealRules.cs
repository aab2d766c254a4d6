using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms;

/// <summary>
/// Decides whether a screen's collision blocks are rendered, from the room itself and the
/// boss in the room's frame.
/// </summary>
public static partial class XrayBlockRevealRules
{
    /// <summary>
    /// Whether <paramref name="room"/>'s collision blocks are rendered when
    /// <paramref name="boss"/> is the boss in the room's frame, or none is.
    /// </summary>
    public static bool RevealsBlocks(
        RoomDefinition room,
        AreaBoss?      boss
        )
    {
        Ensure.NotNull(room, nameof(room));

        // The room's own flag hides blocks whatever the boss; with no boss, that flag alone
        // decides, otherwise the boss's XrayKeepsBackground also hides them.
        return !room.XrayRevealsNoBlocks &&
            (boss is not { } value || !AreaBossDefinitions.Bosses[value].XrayKeepsBackground);
    }
}
