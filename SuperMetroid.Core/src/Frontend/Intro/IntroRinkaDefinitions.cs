using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Names the four-Rinka zero-gravity exchange and the two launch pairs.
/// </summary>
internal static partial class IntroRinkaDefinitions
{
    /// <summary>
    /// The property is expression-bodied, so each read builds a new definition.
    /// </summary>
    public static CinematicActorDefinition<IntroRinkaAnimation> RinkaActor =>
        new(IntroRinkaAnimation.Rinka);

    public const int StrikingEdge = 8;

    /// <summary>
    /// Reach at which the close Rinka strikes Samus.
    /// </summary>
    public const int SamusStruckReach = 5;

    /// <summary>
    /// Updates the struck Samus spends being carried rather than walking, then walking out of the
    /// wave she entered with.
    /// </summary>
    public const int StrikeKnockbackUpdates = 11;

    /// <summary>
    /// Rests the missing pair above the cinematic's visible field, where neither can reach Samus yet.
    /// </summary>
    public const int MissTopY = 16;

    /// <summary>
    /// Rests the missing pair below the visible field after it has passed Samus.
    /// </summary>
    public const int MissBottomY = 208;

    /// <summary>
    /// This is half a pixel in signed sixteen-sixteen form, the same size every launch below uses.
    /// </summary>
    public static SignedSixteenSixteen DownwardDrift { get; } =
        SignedSixteenSixteen.FromPixelFraction(1, 2);

    /// <summary>
    /// Only the first launch here strikes Samus, and no other launch in either wave does. The
    /// pair's drifts are equal in size and opposite in sign, +1/2 and -1/2.
    /// </summary>
    internal static IReadOnlyList<IntroRinkaLaunch> StrikingPair { get; } =
    [
        new(new Offset16<ScreenPixels>(x: 112, y: 72), SignedSixteenSixteen.FromPixelFraction(1, 2), IntroRinkaFlight.StrikesSamus),
        new(new Offset16<ScreenPixels>(x: 192, y: 56), SignedSixteenSixteen.FromPixelFraction(-1, 2), IntroRinkaFlight.MissesSamus),
    ];

    /// <summary>
    /// Both flights miss. The drifts match the striking pair's, so this pair differs only in start
    /// positions and in belonging to the later wave.
    /// </summary>
    internal static IReadOnlyList<IntroRinkaLaunch> MissingPair { get; } =
    [
        new(new Offset16<ScreenPixels>(x: 128, y: 48), SignedSixteenSixteen.FromPixelFraction(1, 2), IntroRinkaFlight.MissesSamus),
        new(new Offset16<ScreenPixels>(x: 232, y: 80), SignedSixteenSixteen.FromPixelFraction(-1, 2), IntroRinkaFlight.MissesSamus),
    ];

    /// <summary>
    /// Launches the striking pair first and the missing pair later so the visible fields
    /// resolve in a definite order.
    /// </summary>
    internal static IReadOnlyList<IntroRinkaLaunchWave> Launches { get; } =
    [
        new(Wait: 75, StrikingPair),
        new(Wait: 128, MissingPair),
    ];
}
