/*
 * Fixed start origins, landing points, palette, motion constants and the colour effect for the
 * ending logo pieces. Each actor pairs one logo animation with its screen origin, and Actors
 * gathers all four.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Static landing geometry, palette selection, and timing for the ending logo.</summary>
internal static partial class EndingLogoDefinitions
{
    /// <summary>
    /// Each S piece starts far from the landing points, while each circle starts within a few
    /// pixels of one of them.
    /// </summary>
    internal static EndingLogoActorDefinition UpperS { get; } =
        new(EndingLogoAnimation.UpperS, new Offset16<ScreenPixels>(274, -25));
    internal static EndingLogoActorDefinition LowerS { get; } =
        new(EndingLogoAnimation.LowerS, new Offset16<ScreenPixels>(-10, 263));
    internal static EndingLogoActorDefinition UpperCircle { get; } =
        new(EndingLogoAnimation.UpperCircle, new Offset16<ScreenPixels>(129, 110));
    internal static EndingLogoActorDefinition LowerCircle { get; } =
        new(EndingLogoAnimation.LowerCircle, new Offset16<ScreenPixels>(135, 128));
    /// <summary>
    /// Order is upper S, lower S, upper circle, lower circle.
    /// </summary>
    internal static IReadOnlyList<EndingLogoActorDefinition> Actors { get; } =
        [UpperS, LowerS, UpperCircle, LowerCircle];
    internal const EndingSpriteColouring Colouring = EndingSpriteColouring.Logo;
    /// <summary>
    /// TopLanding (138, 111) lies near UpperCircle's origin (129, 110), and BottomLanding (126,
    /// 127) lies near LowerCircle's origin (135, 128).
    /// </summary>
    public static Offset16<ScreenPixels> TopLanding => new(138, 111);
    public static Offset16<ScreenPixels> BottomLanding => new(126, 127);
    public const int InitialSpeed = 8;
    public const int Acceleration = 2;
    /// <summary>
    /// Matches the sixteen entries in EndingLogoCrossfadeStep.All.
    /// </summary>
    public const int CrossfadeSteps = 16;
    public const ColourEffectId LandingColourEffect = ColourEffectId.PostCreditsSuperMetroidIcon;
}
