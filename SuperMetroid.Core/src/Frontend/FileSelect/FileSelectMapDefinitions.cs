namespace SuperMetroid.Core.Frontend.FileSelect;

using System.Collections.Immutable;

using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

/// <summary>
/// File-select map definitions; these constants own no runtime cursor or fade state.
/// </summary>
public static partial class FileSelectMapDefinitions
{
    /// <summary>One 8 x 8 pixel tile per map room.</summary>
    public const int MapSquarePixels = 8;

    /// <summary>Vertical scroll of a target's room frame, in pixels.</summary>
    public const int RoomFrameVerticalScroll = 24;

    /// <summary>Returning reduces every future room's reveal by twelve frames.</summary>
    public const int ReturnWindowTimerReduction = 12;

    /// <summary>Returning insets all four source-derived window bounds.</summary>
    public const int ReturnWindowInset = 8;

    /// <summary>Set 2 and NMI 30 occupy the two updates before the loaded black LZ3.</summary>
    public const int LoadPreludeFrames = 2;

    /// <summary>LZ3 dims from normal luminance to black over fifteen NMI updates.</summary>
    public const int LoadFadeFrames = 15;

    /// <summary>NMI 82 through 113 keep the copied map black.</summary>
    public const int LoadBlackFrames = 32;

    /// <summary>Set 3 and NMI 35 precede enabling load-detail window 0 over six frames.</summary>
    public const int ReturnSetupFrames = 6;

    /// <summary>NMI 1 through 20 keep the marker hidden while the A-C map is blank.</summary>
    public const int EntryBlackHoldUpdates = 20;

    /// <summary>The blank-entry grow retains this lower bound after it stops.</summary>
    public const int EntryWindowTop = 111;

    /// <summary>The left blank-entry window edge.</summary>
    public const int EntryWindowLeft = 127;

    /// <summary>The opposite blank-entry window edge.</summary>
    public const int EntryWindowRight = 129;

    /// <summary>Each NMI update adds this many top and bottom pixels until the minimum square.</summary>
    public const int EntryWindowSpeed = 4;

    /// <summary>
    /// X = 128 lies between EntryWindowLeft 127 and EntryWindowRight 129. A new value is built on
    /// every read.
    /// </summary>
    internal static Offset16<ScreenPixels> WorldTitlePosition => new(128, 16);
#pragma warning disable SM1006
    /// <summary>
    /// Each reveal takes a leading whole number and four signed values. In every reveal exactly one
    /// of the four comes from FromWholePixels with 4 or -4, and the rest are fractions such as
    /// -113/64.
    /// </summary>
    internal static FileSelectMapWindowMotion CrateriaReveal { get; } = new(
        52,
        SignedSixteenSixteen.FromPixelFraction(-113, 64),
        SignedSixteenSixteen.FromPixelFraction(205, 64),
        SignedSixteenSixteen.FromPixelFraction(-31, 32),
        SignedSixteenSixteen.FromWholePixels(+4));
    /// <summary>
    /// The constructor reads its arguments by position. Brinstar puts its whole +4 second where
    /// Crateria puts it last, so each value must stay in its slot.
    /// </summary>
    internal static FileSelectMapWindowMotion BrinstarReveal { get; } = new(
        54,
        SignedSixteenSixteen.FromPixelFraction(-25, 32),
        SignedSixteenSixteen.FromWholePixels(+4),
        SignedSixteenSixteen.FromPixelFraction(-151, 64),
        SignedSixteenSixteen.FromPixelFraction(77, 32));
    internal static FileSelectMapWindowMotion NorfairReveal { get; } = new(
        46,
        SignedSixteenSixteen.FromPixelFraction(-33, 16),
        SignedSixteenSixteen.FromPixelFraction(229, 64),
        SignedSixteenSixteen.FromWholePixels(-4),
        SignedSixteenSixteen.FromPixelFraction(53, 32));
    internal static FileSelectMapWindowMotion WreckedShipReveal { get; } = new(
        52,
        SignedSixteenSixteen.FromWholePixels(-4),
        SignedSixteenSixteen.FromPixelFraction(31, 32),
        SignedSixteenSixteen.FromPixelFraction(-99, 64),
        SignedSixteenSixteen.FromPixelFraction(109, 32));
    internal static FileSelectMapWindowMotion MaridiaReveal { get; } = new(
        52,
        SignedSixteenSixteen.FromWholePixels(-4),
        SignedSixteenSixteen.FromPixelFraction(31, 32),
        SignedSixteenSixteen.FromPixelFraction(-197, 64),
        SignedSixteenSixteen.FromPixelFraction(15, 8));
    /// <summary>
    /// At 35, Tourian's leading value is the smallest of the six reveals; the others range from 46
    /// to 54.
    /// </summary>
    internal static FileSelectMapWindowMotion TourianReveal { get; } = new(
        35,
        SignedSixteenSixteen.FromPixelFraction(-31, 8),
        SignedSixteenSixteen.FromPixelFraction(111, 32),
        SignedSixteenSixteen.FromWholePixels(-4),
        SignedSixteenSixteen.FromPixelFraction(215, 64));
#pragma warning restore SM1006
}
