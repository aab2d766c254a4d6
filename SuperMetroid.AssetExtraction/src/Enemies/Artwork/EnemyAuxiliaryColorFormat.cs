/*
 * Constants giving the file name of the auxiliary enemy colour JSON and its format version.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

public static partial class EnemyAuxiliaryColorFormat
{
    public const string FileName = "enemy-auxiliary-colors.json";
    public const int Version = 1;
}
