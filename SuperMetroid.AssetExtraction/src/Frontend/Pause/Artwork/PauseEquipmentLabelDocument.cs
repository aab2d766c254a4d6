/*
 * Immutable records for a versioned label set: a disabled-palette number, a blank cell array, and
 * named labels, each placed at a column and row with its own cells.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

public sealed partial record PauseEquipmentLabelDocument
{
    /// <summary>
    /// Being required, every property must be set when an instance is created.
    /// </summary>
    public required int Version { get; init; }
    public required int DisabledPalette { get; init; }
    public required PauseBackdropCell[] Blank { get; init; }
    public required Dictionary<string, PauseEquipmentLabel> Labels { get; init; }
}

public sealed partial record PauseEquipmentLabel
{
    public required int Column { get; init; }
    public required int Row { get; init; }
    public required PauseBackdropCell[] Cells { get; init; }
}
