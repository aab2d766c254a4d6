using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Frontend.Title.Artwork;

namespace SuperMetroid.Core.Frontend.Title;

/// <summary>
/// Semantic title sequence definitions.
/// </summary>
public static partial class TitleSequenceDefinitions
{
    /// <summary>
    /// Colour effect assignments for the title screen lights.
    /// </summary>
    public static class ConsoleColourEffects
    {
        /// <summary>
        /// Baby metroid tube light effect.
        /// </summary>
        public const ColourEffectId SlowLights = ColourEffectId.TitleScreenBabyMetroidTubeLight;

        /// <summary>
        /// Flickering displays effect.
        /// </summary>
        public const ColourEffectId FastLights = ColourEffectId.TitleScreenFlickeringDisplays;
    }

    /// <summary>
    /// Full-screen colour fade effects for title, logo and copyright display.
    /// </summary>
    public static class Fades
    {
        /// <summary>
        /// Logo palette fade.
        /// </summary>
        public const ColourEffectId Logo = ColourEffectId.FadeInSuperMetroidTitleLogo;

        /// <summary>
        /// Copyright palette fade.
        /// </summary>
        public const ColourEffectId Copyright = ColourEffectId.FadeInNintendoCopyright;
    }

    /// <summary>
    /// Music routines at both title-entry paths.
    /// </summary>
    public static class Music
    {
        /// <summary>
        /// Opening title-entry music routine.
        /// </summary>
        public const MusicTrack OpeningTrack = MusicTrack.TitleOpening;

        /// <summary>
        /// Immediate-title music routine.
        /// </summary>
        public const MusicTrack ImmediateTitleTrack = MusicTrack.TitleScreen;
    }

    /// <summary>
    /// Colour and placement assignments for each sprite-based text card.
    /// </summary>
    public static class TextSequences
    {
        /// <summary>
        /// Static readonly fields initialise in textual order, so this field must stay above the
        /// four cards, and the cards must stay above All. If this field were moved below them, Card
        /// would read it before it is set and every card would get the default origin. All four
        /// text cards share this one origin, so changing it moves them all together.
        /// </summary>
        private static readonly Offset16<ScreenPixels> CardOrigin = new(129, 112);

        /// <summary>
        /// YEAR text at the shared card origin.
        /// </summary>
        public static readonly TitleTextSequenceDefinition Year = Card(TitleSequencePhase.YearText, TitleCardDefinitions.Year);

        /// <summary>
        /// NINTENDO text; same placement.
        /// </summary>
        public static readonly TitleTextSequenceDefinition Nintendo = Card(TitleSequencePhase.NintendoText, TitleCardDefinitions.Nintendo);

        /// <summary>
        /// PRESENTS text; same placement.
        /// </summary>
        public static readonly TitleTextSequenceDefinition Presents = Card(TitleSequencePhase.PresentsText, TitleCardDefinitions.Presents);

        /// <summary>
        /// METROID III text; same placement.
        /// </summary>
        public static readonly TitleTextSequenceDefinition MetroidThree = Card(TitleSequencePhase.MetroidThreeText, TitleCardDefinitions.MetroidThree);

        /// <summary>
        /// Ordered deterministic text sequences.
        /// </summary>
        public static readonly IReadOnlyList<TitleTextSequenceDefinition> All = [Year, Nintendo, Presents, MetroidThree];

        /// <summary>
        /// Only the phase and the card artwork vary between text cards, and placement and colouring
        /// are fixed here. A card that needs a different origin or colouring cannot be built
        /// through this helper.
        /// </summary>
        private static TitleTextSequenceDefinition Card(
            TitleSequencePhase phase,
            TitleCardDefinition card)
        {
            return new TitleTextSequenceDefinition(
                phase,
                card,
                CardOrigin,
                TitleSpriteColouring.Text);
        }
    }

    /// <summary>
    /// FLOOR parameters for the three pan scenes and final zoom.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// Pan end coordinates.
        /// </summary>
        public const int LowerPanEndX = -7;
        /// <summary>
        /// The upper pan starts at X 44 in its scene definition below and ends here at -176, a span
        /// of 220 floor pixels. The lower pan runs from 315 down to -7, a span of 322. Both
        /// horizontal pans therefore move X towards negative values. These are public constants, so
        /// other assemblies that use them keep the old values until they are rebuilt.
        /// </summary>
        public const int UpperPanEndX = -176;
        /// <summary>
        /// The downward pan starts at Y -160 in its scene definition below and ends here at 163, a
        /// span of 323. Unlike the two horizontal pans, its coordinate increases.
        /// </summary>
        public const int DownwardPanEndY = 163;

        /// <summary>
        /// Zero rotation angle.
        /// </summary>
        public static RotationAngle Rotation => RotationAngle.Zero;

        /// <summary>
        /// Common FLOOR centre.
        /// </summary>
        public static Offset16<FloorPixels> FloorCentre => new(128, 128);

        /// <summary>
        /// Stage 1: zoom 9/32.
        /// </summary>
        public static readonly TitleFloorSceneDefinition LowerPan = new(
            TitleSequencePhase.LowerPan,
            FloorZoom.FromFloorPixelsPerScreenPixel(9, 32),
            new Offset16<FloorPixels>(315, 225));

        /// <summary>
        /// Stage 2: zoom 3/8.
        /// </summary>
        public static readonly TitleFloorSceneDefinition UpperPan = new(
            TitleSequencePhase.UpperPan,
            FloorZoom.FromFloorPixelsPerScreenPixel(3, 8),
            new Offset16<FloorPixels>(44, -155));

        /// <summary>
        /// Stage 3: zoom 3/8.
        /// </summary>
        public static readonly TitleFloorSceneDefinition DownwardPan = new(
            TitleSequencePhase.DownwardPan,
            FloorZoom.FromFloorPixelsPerScreenPixel(3, 8),
            new Offset16<FloorPixels>(-177, -160));

        /// <summary>
        /// Final zoom: 67/256.
        /// </summary>
        public static readonly TitleFloorSceneDefinition FinalZoom = new(
            TitleSequencePhase.FinalZoom,
            FloorZoom.FromFloorPixelsPerScreenPixel(67, 256),
            new Offset16<FloorPixels>(0, 0));

        /// <summary>
        /// Pan velocity of 3/2 pixel.
        /// </summary>
        public static SignedSixteenSixteen PanVelocity { get; } = SignedSixteenSixteen.FromPixelFraction(3, 2);

        /// <summary>
        /// Update cadence for the final zoom.
        /// </summary>
        public static readonly UpdateCadence FinalZoomCadence = new(2, 0);
    }

    /// <summary>
    /// Sprite placement and FadedColours lookups for logo and copyright artwork.
    /// </summary>
    public static class Sprites
    {
        /// <summary>
        /// Logo sprite colouring.
        /// </summary>
        public const TitleSpriteColouring LogoColouring = TitleSpriteColouring.Logo;

        /// <summary>
        /// Copyright sprite colouring.
        /// </summary>
        public const TitleSpriteColouring CopyrightColouring = TitleSpriteColouring.Copyright;

        /// <summary>
        /// Logo banner origin.
        /// </summary>
        public static Offset16<ScreenPixels> LogoOrigin => new(128, 48);

        /// <summary>
        /// Copyright banner origin.
        /// </summary>
        public static Offset16<ScreenPixels> CopyrightOrigin => new(128, 196);

        /// <summary>
        /// Colour effect colours for each sprite colouring.
        /// </summary>
        public static IReadOnlyDictionary<TitleSpriteColouring, ColourEffectColours> FadedColours { get; } = new Dictionary<TitleSpriteColouring, ColourEffectColours>
        {
            [TitleSpriteColouring.Logo] = ColourEffectColours.TitleLogo,
            [TitleSpriteColouring.Copyright] = ColourEffectColours.NintendoCopyright
        };
    }

    /// <summary>
    /// Baby metroid animation.
    /// </summary>
    public static class Graphics
    {
        /// <summary>
        /// Closed, middle, open, middle pose loop.
        /// </summary>
        public static IReadOnlyList<TitleBabyPose> BabyAnimation { get; } =
        [
            TitleBabyPose.Closed,
            TitleBabyPose.Middle,
            TitleBabyPose.Open,
            TitleBabyPose.Middle
        ];
    }

    /// <summary>
    /// Confirmation buttons and hold, idle and fade durations.
    /// </summary>
    public static class Timing
    {
        /// <summary>
        /// Brightness step per refresh while fading out on skip.
        /// </summary>
        public const int SkipFadeBrightnessStep = 2;

        /// <summary>
        /// Logo hold frames.
        /// </summary>
        public const int LogoHoldFrames = 32;

        /// <summary>
        /// Copyright hold frames.
        /// </summary>
        public const int CopyrightHoldFrames = 32;

        /// <summary>
        /// Title screen idle frames before timing out.
        /// </summary>
        public const int TitleScreenIdleTimeoutFrames = 900;

        /// <summary>
        /// Palette refreshes per fade step.
        /// </summary>
        public const int TitleFadeUpdatesPerStep = 2;

        /// <summary>
        /// Duration of each closed/middle/open pose.
        /// </summary>
        public const int BabyFrameDuration = 10;

        /// <summary>
        /// Start/A/B set.
        /// </summary>
        public static ControllerButton ConfirmButtons =>
            ControllerButton.Start | ControllerButton.A | ControllerButton.B;
    }
}
