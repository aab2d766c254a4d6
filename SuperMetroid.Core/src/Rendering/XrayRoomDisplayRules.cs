using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// Selects the room's blend mode while X-raying: a room with Fireflea darkness keeps its darkness,
/// a room whose blocks are revealed uses <see cref="XrayRoomBlendMode.RevealBlocks"/>, and any
/// other room keeps its backgrounds.
/// </summary>
public static partial class XrayRoomDisplayRules
{
    public static XrayRoomBlendMode Select(RoomDefinition room, LatchedFirefleaDarkness? fireflea,
        AreaBoss? boss)
    {
        // Darkness is checked first, so it wins even in a room whose blocks would otherwise be
        // revealed.
        if (fireflea is not null)
        {
            return XrayRoomBlendMode.Fireflea;
        }

        // A null boss is passed through unchanged.
        return XrayBlockRevealRules.RevealsBlocks(room, boss)
            ? XrayRoomBlendMode.RevealBlocks
            : XrayRoomBlendMode.PreserveBackgrounds;
    }
}
