using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Alcoon;

/// <summary>
///   What both faces share of their vanish and walk motion: the distance each face's
///   side composes with its own eight-frame covering, and the jump and fall every
///   manner of disappearance uses (the upward jump of a normal disappearance or a
///   floor emergence, the short hop of a climb's cut, the toward-away jump of a wall
///   emergence, and the floor press that settles each climb section).
/// </summary>
internal static partial class AlcoonMotionDefinitions
{
    /// <summary>The pixels a floor emergence's jump reaches.</summary>
    internal const int EmergeYDistance = 32;

    /// <summary>The pixels toward its own facing a floor emergence starts from the shell, from KAR605.067 and KAR605.084.</summary>
    internal const int EmergeXDistance = 80;

    /// <summary>The pixels a wall emergence starts from the shell, from KAR605.111.</summary>
    internal const int HideXDistance = 112;

    /// <summary>The jump's rising velocity, from KAR605.067 and KAR605.073.</summary>
    internal static SignedSixteenSixteen EmergeJumpVelocity { get; } = SignedSixteenSixteen.FromWholePixels(-12);

    /// <summary>The jump's rising velocity while disappearing, from KAR604.121.</summary>
    internal static SignedSixteenSixteen HideJumpVelocity { get; } = SignedSixteenSixteen.FromWholePixels(-4);

    /// <summary>The jump's falling acceleration, from KAR605.068 and KAR605.074.</summary>
    internal static SignedSixteenSixteen Gravity { get; } = SignedSixteenSixteen.FromPixelFraction(1, 2);

    /// <summary>The floor's 2-pixel press straight down that ends each side's floor climb, from KAR605.086 and KAR605.093 — 0x0200.</summary>
    internal static SignedSixteenSixteen FloorPress { get; } = SignedSixteenSixteen.FromWholePixels(2);
}
