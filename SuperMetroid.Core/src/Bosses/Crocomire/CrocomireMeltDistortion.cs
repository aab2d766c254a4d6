namespace SuperMetroid.Core.Bosses.Crocomire;

using SuperMetroid.Core.Spatial;

// A banded melt-distortion entry: the levelled and current tops, the
// first and end screen lines of the distortion, and its slope.
public sealed partial record CrocomireMeltDistortion(
    int LevelledTop, int Top, int FirstLine, int EndLine,
    UnsignedSixteenSixteen Slope) : IStateGraphNode
{
    /// <summary>
    /// A level entry has no distortion: both tops match, with no lines and a zero slope.
    /// </summary>
    public static CrocomireMeltDistortion Level(int top) =>
        new(top, top, 0, 0, default);
}
