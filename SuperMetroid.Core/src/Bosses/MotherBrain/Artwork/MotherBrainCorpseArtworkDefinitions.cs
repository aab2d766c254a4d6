/*
 * Holds the corpse artwork's fixed pixel row count of forty-eight.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

public static partial class MotherBrainCorpseArtworkDefinitions
{
    public const int PixelRowCount = 48;
}
