using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Map;

/// <summary>
/// How a map cell has to be drawn: unexplored, or after it has been reached.
/// </summary>
[StateGraphCatalog]
internal static partial class MapCellShadeKeys
{
    /// <summary>
    /// Each shade maps to a key equal to its member name, so renaming either changes the stored
    /// text.
    /// </summary>
    internal static InstalledKeys<MapCellShade> Installed { get; } = new(new Dictionary<MapCellShade, string>
    {
        [MapCellShade.Unexplored] = "Unexplored",
        [MapCellShade.Explored] = "Explored",
    });
}
