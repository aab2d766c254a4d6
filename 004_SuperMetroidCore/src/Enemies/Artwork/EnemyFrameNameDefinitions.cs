namespace SuperMetroid.Core.Enemies.Artwork;

using System.Collections.Frozen;
using System.Collections.Generic;

[StateGraph]
internal static partial class EnemyFrameNameDefinitions
{
    /// <summary>
    /// Indexer initializers let a repeated key silently overwrite; the frozen copy is built once
    /// and never changes.
    /// </summary>
    [StateGraphCatalog]
    internal static readonly IReadOnlyDictionary<EnemyFrameId, string> Names = new Dictionary<EnemyFrameId, string>
    {
        [EnemyFrameId.MriyaDoorClosed0] = "Mriya_Door_Closed_0",
        [EnemyFrameId.MriyaDoorOpen1] = "Mriya_Door_Open_1",
        [EnemyFrameId.MriyaDoorOpen2] = "Mriya_Door_Open_2",
        [EnemyFrameId.MriyaDoorOpen3] = "Mriya_Door_Open_3",
    }.ToFrozenDictionary();
}
