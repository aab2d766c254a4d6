/*
 * Five public tube pieces, the key type for ReadFallingTubePopulation; BottomLeft is the zero
 * value.
 */
namespace SuperMetroid.Core.Enemies;

public enum MotherBrainTubePiece
{
    BottomLeft,
    BottomRight,
    BottomMiddleLeft,
    BottomMiddleRight,
    Main,
}
