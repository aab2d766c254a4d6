using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// A graphics set's read side - its member rows, reduced to the enemies it
/// loads and the palette row each enemy's instances render with.
/// </summary>
internal sealed partial class GraphicsSetRows
{
    private readonly Dictionary<EnemyDefinitionId, int> memberRows = [];

    internal GraphicsSetRows(RoomEnemyGraphicsSetMembers set)
    {
        // Without a definition a member is skipped; a repeated definition keeps its first row.
        foreach (var member in Ensure.NotNull(set, nameof(set)).Records.Span)
            if (member.DefinitionId is { } loaded)
                memberRows.TryAdd(loaded, member.PaletteRow);
    }

    internal bool Loads(EnemyDefinitionId enemy) => memberRows.ContainsKey(enemy);

    internal int RowOf(EnemyDefinitionId enemy)
    {
        // Fixed rows apply even when the set doesn't load the enemy.
        if (EnemySheetRowDefinitions.FixedRows.TryGetValue(enemy, out var row))
            return row;
        // Unmapped enemies use their own row.
        var body = EnemySheetRowDefinitions.DrawsInRowOf.GetValueOrDefault(enemy, enemy);
        return memberRows.TryGetValue(body, out var loaded) ? loaded : 5;
    }
}
