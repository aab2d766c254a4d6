/*
 * Maps label identifiers to string keys and gives word counts for label widths and categories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

public static partial class PauseEquipmentLabelKeys
{
    static readonly Dictionary<PauseEquipmentLabelId, string> KeysApartFromControls = new()
    {
        [PauseEquipmentLabelId.Hyper] = "Beam.Hyper"
    };

    /// <summary>
    /// Hyper uses its fixed key; any other label takes the Anchor of its one matching upgrade
    /// control, and Single throws if none or several match.
    /// </summary>
    public static string Name(PauseEquipmentLabelId label) =>
        KeysApartFromControls.TryGetValue(label, out string? key)
            ? key
            : PauseEquipmentControls.Upgrades.Single(control => control.Label == label).Anchor;

    /// <summary>
    /// Unlike the category overload, an undefined width throws here.
    /// </summary>
    internal static int WordCount(PauseEquipmentLabelWidth width) => width switch
    {
        PauseEquipmentLabelWidth.Beam => 5,
        PauseEquipmentLabelWidth.Equipment => 9,
        _ => throw new ArgumentOutOfRangeException(nameof(width), width, "Undefined label width.")
    };

    /// <summary>
    /// Any category other than Beams, including undefined values, gets 9.
    /// </summary>
    public static int WordCount(PauseEquipmentCategory category) => category switch
    {
        PauseEquipmentCategory.Beams => 5,
        _ => 9
    };
}
