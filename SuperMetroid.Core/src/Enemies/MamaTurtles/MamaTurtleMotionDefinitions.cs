using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

/// <summary>The Mama Turtle's motion values and wall quake.</summary>
internal static partial class MamaTurtleMotionDefinitions
{
    /// <summary>Her half height once awake.</summary>
    internal const int AwakeHalfHeight = 16;

    /// <summary>The frames the wall quake lasts.</summary>
    internal const int WallQuakeDuration = 16;

    /// <summary>The frames her rise to the hover takes.</summary>
    internal const int RiseToHoverDuration = 16;

    /// <summary>How far her damage box reaches in each direction.</summary>
    internal const int DamageBoxReach = 8;

    /// <summary>How much narrower each side of her body stays than its damage box.</summary>
    internal const int DamageBoxInset = 4;

    /// <summary>The delay before each Baby rider leaves.</summary>
    internal const int BabyRiderLeftDelay = 4;

    /// <summary>The frames a Baby stays hidden.</summary>
    internal const int BabyHideDuration = 60;

    /// <summary>A Baby's crawl speed.</summary>
    internal const int BabyCrawlSpeed = 1;

    /// <summary>How far a Baby travels.</summary>
    internal const int BabyTravelDistance = 48;

    /// <summary>The climb applied while she leaves her shell.</summary>
    internal const int LeavingShellClimb = 1;

    /// <summary>The shake applied while she leaves her shell.</summary>
    internal const int LeavingShellShake = 1;

    /// <summary>The push applied while she leaves her shell.</summary>
    internal const int LeavingShellPush = 1;

    /// <summary>How far a Baby sinks to clear the shell.</summary>
    internal const int BabySinkClearOfShell = 1;

    /// <summary>Her rising speed toward the hover.</summary>
    internal const int RiseToHoverSpeed = 1;

    /// <summary>The peak of the ridden ascent.</summary>
    internal const int RiddenAscentPeak = 488;

    /// <summary>The speed of the ridden ascent.</summary>
    internal const int RiddenAscentSpeed = 7;

    /// <summary>The frames she pauses at the peak.</summary>
    internal const int PeakPause = 30;

    /// <summary>The earthquake her wall quake shakes the room with.</summary>
    internal static readonly EarthquakeShake WallQuake = new(
        EarthquakeStrength.Light,
        EarthquakeDirection.Horizontal,
        EarthquakeReach.RoomBlocks);
    /// <summary>The largest leftward carry she applies.</summary>
    internal static readonly SignedSixteenSixteen LargestLeftwardCarry = SignedSixteenSixteen.FromWholePixels(16);

    /// <summary>Her falling speed once knocked down.</summary>
    internal static readonly SignedSixteenSixteen KnockedDownFallSpeed = SignedSixteenSixteen.FromWholePixels(2);

    /// <summary>The velocity a Baby spins with.</summary>
    internal static Offset16<RoomPixels> BabySpinVelocity { get; } = new(3, 1);

    /// <summary>The shift applied to each riding Baby as she leaves her shell.</summary>
    internal static Offset16<RoomPixels> LeavingShellRiderShift { get; } = new(1, 0);

    /// <summary>The acceleration the hover adds each frame.</summary>
    internal static SignedSixteenSixteen HoverAcceleration { get; } = SignedSixteenSixteen.FromPixelFraction(1, 16);

    /// <summary>Her hover speed cap.</summary>
    internal static readonly SignedSixteenSixteen FastestHover = SignedSixteenSixteen.FromWholePixels(3);

    /// <summary>The one-pixel drift her rise toward the hover carries her each frame.</summary>
    internal static readonly SignedSixteenSixteen RiseToHoverDrift = SignedSixteenSixteen.FromWholePixels(1);

    /// <summary>Her falling acceleration.</summary>
    internal static SignedSixteenSixteen FallAcceleration { get; } = SignedSixteenSixteen.FromPixelFraction(1, 8);

    /// <summary>Her falling speed cap.</summary>
    internal static readonly SignedSixteenSixteen FastestFall = SignedSixteenSixteen.FromWholePixels(4);
}
