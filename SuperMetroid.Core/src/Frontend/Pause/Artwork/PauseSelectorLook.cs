using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Pause.Artwork;

/// <summary>
/// The selector's look for each pause panel, as a value object whose init
/// properties are exactly the looks. Suits and boots share the equipment look.
/// </summary>
public readonly partial record struct PauseSelectorLook(
    string Reserve,
    string Beam,
    string Equipment)
{
    /// <summary>
    /// Built on first use and kept in the backing field. Suits and Boots both map to Equipment, so
    /// those two panels always draw the same frame.
    /// </summary>
    private static IdentityTable<PauseEquipmentCategory, Func<PauseSelectorLook, string>> Frames
        => field ?? (field = new IdentityTable<PauseEquipmentCategory, Func<PauseSelectorLook, string>>(new Dictionary<PauseEquipmentCategory, Func<PauseSelectorLook, string>>
        {
            [PauseEquipmentCategory.Reserves] = look => look.Reserve,
            [PauseEquipmentCategory.Beams] = look => look.Beam,
            [PauseEquipmentCategory.Suits] = look => look.Equipment,
            [PauseEquipmentCategory.Boots] = look => look.Equipment,
        }));

    /// <summary>
    /// The table picks which property fits the category, and this look supplies its value.
    /// </summary>
    internal string FrameOf(PauseEquipmentCategory category) => Frames[category](this);
}
