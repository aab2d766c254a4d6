using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The shared enemy shades an enemy's own draws never select, by enemy. An enemy without an entry
/// selects every shared shade; the repository catalogues no enemy yet, so every enemy keeps them
/// all.
/// </summary>
internal static partial class EnemyUnselectedShadeDefinitions
{
    internal static IReadOnlyDictionary<EnemyDefinitionId, PictureShade[]> NeverSelected { get; } =
        new Dictionary<EnemyDefinitionId, PictureShade[]>();
}
