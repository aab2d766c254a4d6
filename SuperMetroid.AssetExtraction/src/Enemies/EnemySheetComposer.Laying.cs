/*
 * Gathers everything needed to draw one room graphics set into a single record: the character
 * layout of its members, their colour rows, the enemies drawn under it, the staging table with
 * encounter steps and corpse cells, and the shades derived from placements.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Corpses;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.World.RoomStates;

internal static partial class EnemySheetComposer
{
    /// <summary>Resolves one graphics set's layout, characters, colours, shades and drawn enemies.</summary>
    [StateGraph]
    internal sealed partial record LoadedGraphicsSet(
        GraphicsSetCharacterLayout Layout,
        SetCharacters Characters,
        LoadedSetColours Colours,
        EnemySheetShades Shades,
        IReadOnlyList<EnemyDefinitionId> Drawn)
    {
        internal static LoadedGraphicsSet Of(EnemySheetInputs inputs, RoomEnemyGraphicsSetDefinition set)
        {
            Ensure.NotNull(inputs);
            Ensure.NotNull(set);
            RoomEnemyGraphicsSetMembers members = RoomEnemyGraphicsSetLists.MembersOf(set, inputs.SetMembers);
            GraphicsSetCharacterLayout layout = GraphicsSetCharacterLayout.Of(members);
            LoadedSetColours colours = LoadedSetColours.Of(inputs, members);
            // The drawn list is built before the characters because the rotting-corpse cells are
            // derived from it.
            EnemyDefinitionId[] drawn = EnemySheetComposer.DrawnUnder(set, layout);
            SetCharacters characters = new(
                EnemySheetComposer.Table(inputs, layout),
                EnemySheetComposer.Encounters(inputs, members),
                RottingCorpseCells.Of(drawn));
            // Shades depend on the loaded colours and on every spawn setting each enemy is placed
            // with across the set's rooms.
            EnemySheetShades shades = new(inputs, colours, EnemySheetComposer.Placements(set));
            return new(layout, characters, colours, shades, drawn);
        }
    }
}
