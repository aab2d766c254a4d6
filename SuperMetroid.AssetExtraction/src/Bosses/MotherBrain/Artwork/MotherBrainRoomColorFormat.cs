/*
 * File name and format version number for the Mother Brain room colour JSON.
 */
namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using Core = SuperMetroid.Core;

public static partial class MotherBrainRoomColorFormat
{
    public const int Version = 3;
    public const string FileName = "mother-brain-room-colors.json";
}
