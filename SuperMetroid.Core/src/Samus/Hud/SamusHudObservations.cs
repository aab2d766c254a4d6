using System.Text.Json.Serialization;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
#nullable restore

namespace SuperMetroid.Core.Samus.Hud;

/// <summary>
/// Read-only observations the HUD is derived from.
/// </summary>
internal static partial class SamusHudObservations
{
    /// <summary>
    /// The HUD channel's selection type of a movement type, through the definition
    /// table that carries the HUD selection column.
    /// </summary>
    internal static SamusHudSelectionMode SelectionMode(SamusMovementType movement)
    {
        // The value comes straight from the movement's table row, so each new movement type needs
        // a HudSelection entry there.
        return SamusMovementTypeDefinitions.Movements[movement].HudSelection;
    }
}
