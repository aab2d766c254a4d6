/*
 * Maps each of the three special-page rows to a fixed string key, wrapped in InstalledKeys.
 */
namespace SuperMetroid.Core.Frontend.Options;

[StateGraph]
internal static partial class GameOptionsSpecialRowKeys
{
    internal static InstalledKeys<GameOptionsSpecialRow> Installed { get; } = new(
        new Dictionary<GameOptionsSpecialRow, string>
        {
            [GameOptionsSpecialRow.IconCancel] = "IconCancel",
            [GameOptionsSpecialRow.Moonwalk] = "Moonwalk",
            [GameOptionsSpecialRow.Exit] = "Exit"
        });
}
