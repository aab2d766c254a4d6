namespace SuperMetroid.Core.Enemies.Shutters;
/// <summary>
/// The 16-pixel cover of each growth frame: the frame's covered width minus the
/// intermediate shorter frame's, per $899D1-9, inset by the intermediate frame's
/// seven-pixel covered width from the opening end. The fully grown frame's
/// cover is 16 pixels tall and 16 pixels wide.
/// </summary>
internal static partial class GrowingShutterDefinitions
{
    /// <summary>
    /// 0x10 is 16 pixels, 0x07 is 7, and 0x08 is 8, which is half of the 16-pixel section.
    /// </summary>
    internal const int SectionLength = 0x10;
    internal const int IntermediateInset = 0x07;
    internal const int SectionRadius = 0x08;
    /// <summary>
    /// Ordered from QuarterGrown to FullyGrown with indices 0 to 3. Each entry's index is its
    /// position in the array.
    /// </summary>
    internal static readonly GrowingShutterSection[] Sections =
    {
        new(ShutterSegment.QuarterGrown, 0),
        new(ShutterSegment.HalfGrown, 1),
        new(ShutterSegment.ThreeQuartersGrown, 2),
        new(ShutterSegment.FullyGrown, 3),
    };
}
