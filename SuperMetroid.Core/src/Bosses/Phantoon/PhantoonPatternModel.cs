namespace SuperMetroid.Core.Bosses.Phantoon;

using System.Text.Json.Serialization;
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;


/// <summary>An attack position in Phantoon's fixed path: its place on the path and the body position there.</summary>
[StateGraph("SuperMetroid.Core.Bosses.Phantoon.PhantoonRainPattern")]
public sealed partial record PhantoonRainPattern(
    [property: StateGraphRestoreOrder(0)] int PathPlace,
    [property: StateGraphRestoreOrder(1)] Position16<RoomPixels> BodyPosition)
    : IStateGraphNode
{
    /// <summary>The rain's first column, derived from the body's X position.</summary>
    public ListStep<int> FirstColumn { get; } = PhantoonFlameSpawns.RainColumnAfter(BodyPosition.X);
}

/// <summary>The six rain positions plus the centre.</summary>
[StateGraph("SuperMetroid.Core.Bosses.Phantoon.PhantoonRainPatternDefinitions")]
public static partial class PhantoonRainPatternDefinitions
{
    /// <summary>
    /// Centre sits twice in the in-turn table below, at entries 0 and 4, so it comes up every
    /// fourth visit. It is also the first rain from the left half.
    /// </summary>
    public static PhantoonRainPattern Centre { get; } = new(
        PathPlace: 0x01, BodyPosition: new(0x80, 0x60));

    /// <summary>
    /// The right-side X is 0x80 + 0x28 = 0xA8, which mirrors the left side's 0x58 about Centre's
    /// 0x80. Upper Y 0x40 and lower Y 0x80 sit 0x20 either side of 0x60.
    /// </summary>
    public static PhantoonRainPattern UpperRight { get; } = new(
        PathPlace: 0x47, BodyPosition: new(0xA8, 0x40));

    /// <summary>
    /// This uses the path's appearance position, so moving that position moves this pattern and its
    /// first rain column too.
    /// </summary>
    public static PhantoonRainPattern Right { get; } = new(
        PathPlace: 0x88, BodyPosition: PhantoonPathDefinitions.RightAppearancePosition);

    public static PhantoonRainPattern LowerRight { get; } = new(
        PathPlace: 0xC9, BodyPosition: new(0xA8, 0x80));

    /// <summary>
    /// This mirrors UpperRight: 0x80 - 0x28 = 0x58.
    /// </summary>
    public static PhantoonRainPattern UpperLeft { get; } = new(
        PathPlace: 0x14E, BodyPosition: new(0x58, 0x40));

    public static PhantoonRainPattern Left { get; } = new(
        PathPlace: 0x18F, BodyPosition: PhantoonPathDefinitions.LeftAppearancePosition);

    public static PhantoonRainPattern LowerLeft { get; } = new(
        PathPlace: 0x1D1, BodyPosition: new(0x58, 0x80));

    /// <summary>The in-turn cycle: one pattern per visit, taken in turn over this table.</summary>
    internal static WeightedRandomChoice<PhantoonRainPattern> LaterRain { get; } = WeightedRandomChoice<PhantoonRainPattern>.InTurn(
        RandomSampleField.OneOf(8),
        [
            Centre, UpperRight, Right, LowerRight,
            Centre, UpperLeft, Left, LowerLeft,
        ]);

    /// <summary>The first rain pattern when it starts from the left half.</summary>
    public static PhantoonRainPattern FirstRainFromLeftHalf => Centre;

    /// <summary>The first rain pattern when it starts from the right half.</summary>
    public static PhantoonRainPattern FirstRainFromRightHalf => Right;

    /// <summary>
    /// Static initializers run in textual order. Keeping this last marks the type only after every
    /// pattern and the cycle exist.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(PhantoonRainPatternDefinitions));
}
