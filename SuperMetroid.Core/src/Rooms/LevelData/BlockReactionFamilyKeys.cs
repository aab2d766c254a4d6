using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Every structural reaction family mapped to its install spelling.
/// </summary>
static partial class BlockReactionFamilyKeys
{
    /// <summary>Installed spelling of every reaction family.</summary>
    internal static InstalledKeys<BlockReactionFamily> Installed { get; } = new(new Dictionary<BlockReactionFamily, string>
    {
        [BlockReactionFamily.Shootable] = "Shootable",
        [BlockReactionFamily.Bombable] = "Bombable",
        [BlockReactionFamily.Special] = "Special",
        [BlockReactionFamily.SpecialAir] = "SpecialAir",
        [BlockReactionFamily.Spike] = "Spike",
        [BlockReactionFamily.Grapple] = "Grapple",
    });
}
