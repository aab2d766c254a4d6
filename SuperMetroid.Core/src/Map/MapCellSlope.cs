/*
 * Lists the slope shapes a map cell can carry and pairs each one with a string key in a single
 * table, which MapCell.Name appends after the kind key and the slope JSON converter also uses.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Map;

/// <summary>
/// Which (if any) slope a cell has, and on which half.
/// </summary>
public enum MapCellSlope
{
    /// <summary>
    /// This is the default slope for MapCell, and with it MapCell.Name adds no slope segment, so
    /// the None key never appears in a name.
    /// </summary>
    None,

    RightwardFloorLow,

    RightwardFloorHigh,

    RightwardCeilingLow,

    RightwardCeilingHigh,

    /// <summary>
    /// The Leftward group repeats the four floor or ceiling and low or high combinations of the
    /// Rightward group.
    /// </summary>
    LeftwardFloorLow,
    LeftwardFloorHigh,
    LeftwardCeilingLow,
    LeftwardCeilingHigh,
    DiagonalNeTopRightSolid,
    DiagonalNwTopLeftSolid,
    Falling,
    FallingMirrored,
    FallingShallow,
    FallingShallowMirrored,
    Rising,
    RisingMirrored,
    RisingShallow,
    RisingShallowMirrored,
}

[JsonConverter(typeof(MapCellSlopeJsonConverter))]
[StateGraphCatalog]
internal static partial class MapCellSlopeKeys
{
    /// <summary>
    /// Every one of the nineteen enum members has one entry here, keyed by its own name, and a
    /// member added to the enum without an entry has no key in this table.
    /// </summary>
    internal static InstalledKeys<MapCellSlope> Installed { get; } = new(new Dictionary<MapCellSlope, string>
    {
        [MapCellSlope.None] = "None",
        [MapCellSlope.RightwardFloorLow] = "RightwardFloorLow",
        [MapCellSlope.RightwardFloorHigh] = "RightwardFloorHigh",
        [MapCellSlope.RightwardCeilingLow] = "RightwardCeilingLow",
        [MapCellSlope.RightwardCeilingHigh] = "RightwardCeilingHigh",
        [MapCellSlope.LeftwardFloorLow] = "LeftwardFloorLow",
        [MapCellSlope.LeftwardFloorHigh] = "LeftwardFloorHigh",
        [MapCellSlope.LeftwardCeilingLow] = "LeftwardCeilingLow",
        [MapCellSlope.LeftwardCeilingHigh] = "LeftwardCeilingHigh",
        [MapCellSlope.DiagonalNeTopRightSolid] = "DiagonalNeTopRightSolid",
        [MapCellSlope.DiagonalNwTopLeftSolid] = "DiagonalNwTopLeftSolid",
        [MapCellSlope.Falling] = "Falling",
        [MapCellSlope.FallingMirrored] = "FallingMirrored",
        [MapCellSlope.FallingShallow] = "FallingShallow",
        [MapCellSlope.FallingShallowMirrored] = "FallingShallowMirrored",
        [MapCellSlope.Rising] = "Rising",
        [MapCellSlope.RisingMirrored] = "RisingMirrored",
        [MapCellSlope.RisingShallow] = "RisingShallow",
        [MapCellSlope.RisingShallowMirrored] = "RisingShallowMirrored",
    });
}

internal sealed partial class MapCellSlopeJsonConverter() : InstalledKeyJsonConverter<MapCellSlope>(
    MapCellSlopeKeys.Installed);
