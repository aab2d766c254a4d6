/*
 * Holds fixed tilemap dimensions, 32 by 32 giving 1024 cells, plus a blank tile number.
 */
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

[StateGraph]
[StateGraph]
public static partial class GameOverPageDefinitions
{
    public const int TilemapWidth=32,TilemapHeight=32,TilemapCellCount=1024,BlankTile=15;
}
