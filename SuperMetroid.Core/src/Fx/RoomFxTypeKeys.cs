/*
 * Gives each room effect type the fixed text key it is installed under, here always the enum
 * member's own name, held in Installed.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Fx;

internal static partial class RoomFxTypeKeys
{
    /// <summary>
    /// Renaming an enum member does not change its key, since keys are written out as literals.
    /// </summary>
    internal static InstalledKeys<RoomFxType> Installed { get; } = new(new Dictionary<RoomFxType, string>
    {
        [RoomFxType.None] = "None",
        [RoomFxType.Lava] = "Lava",
        [RoomFxType.Acid] = "Acid",
        [RoomFxType.Water] = "Water",
        [RoomFxType.Spores] = "Spores",
        [RoomFxType.Rain] = "Rain",
        [RoomFxType.Fog] = "Fog",
        [RoomFxType.ScrollingSky] = "ScrollingSky",
        [RoomFxType.Fireflea] = "Fireflea",
        [RoomFxType.TourianEntranceStatue] = "TourianEntranceStatue",
        [RoomFxType.CeresRidley] = "CeresRidley",
        [RoomFxType.CeresElevator] = "CeresElevator",
        [RoomFxType.CeresHaze] = "CeresHaze",
    });
}
