/*
 * Fixed constants for the Dachora colour JSON file: its file name, its format version and the
 * sixteen colours stored per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Animals;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

public static partial class DachoraColorFormat
{
    public const string FileName = "dachora-colors.json";
    public const int Version = 1;
    public const int ColorsPerFrame = 16;
}
