using System.Collections.Generic;

namespace SuperMetroid.Core.Saves;

/// <summary>A whole savefile as it lies on disk, in memory: its slots, which one is in use, where it has been, and the schema it was written in.</summary>
public sealed partial record GameSaveJsonDocument : IStateGraphNode
{
    /// <summary>The format revision the file is written in.</summary>
    public int SchemaVersion { get; init; } = GameSaveJsonFormat.SchemaVersion;

    /// <summary>The slot in use, by its stable key.</summary>
    public required string SelectedSlot { get; init; }

    /// <summary>One entry per installed slot, keyed by the slot's stable key.</summary>
    public required Dictionary<string, GameSaveSlotJsonDocument> Slots { get; init; }

    /// <summary>Where this file has been.</summary>
    public required SaveFileHistory History { get; init; }
}
