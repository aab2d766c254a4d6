using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Alcoon;

/// <summary>
///   What a fireball answers of its firing's variation, shared by both faces: the
///   three launches a variation picks from — one pixel per frame upward, level, or
///   one pixel per frame downward — the mouth-aligned muzzle a variation's own
///   offset composes toward its firing's own facing, per KAR605.079 and KAR605.086 —
///   0x10 pixels right, -0x0C up, and flipped horizontally on the left-facing
///   holder — the 4-pixel-per-frame speed its flight opens at, from KAR605.080, the
///   2-pixel-per-frame speed its flight comes to rest at, from KAR605.083, and the
///   0.25-pixel-per-frame deceleration between.
/// </summary>
internal static partial class AlcoonFireballLaunchDefinitions
{
    /// <summary>The launch that rises one pixel per frame.</summary>
    internal static AlcoonFireballLaunch Upward { get; } = new(-SignedEightEight.FromPixels(1));

    /// <summary>The launch that flies level.</summary>
    internal static AlcoonFireballLaunch Level { get; } = new(SignedEightEight.Zero);

    /// <summary>The launch that falls one pixel per frame.</summary>
    internal static AlcoonFireballLaunch Downward { get; } = new(SignedEightEight.FromPixels(1));

    /// <summary>The muzzle's offset — 0x10 pixels right, -0x0C (12) pixels up, flipped horizontally on the left-facing holder — from KAR605.079 and KAR605.086.</summary>
    internal static Offset16<RoomPixels> MuzzleFacingRight { get; } = new(16, -12);

    /// <summary>The 4 pixels per frame a variation's opening speed is — from KAR605.080 — of both faces' variations alike.</summary>
    internal static SignedEightEight LaunchSpeed { get; } = SignedEightEight.FromPixels(4);

    /// <summary>The 2 pixels per frame a variation's terminal speed is — from KAR605.083 — of both faces' variations alike.</summary>
    internal static SignedEightEight TerminalSpeed { get; } = SignedEightEight.FromPixels(2);

    /// <summary>The 0.25 pixel per frame a variation's deceleration is between its opening and terminal speed — from KAR605.081 and KAR605.083 (4 down to 2).</summary>
    internal static SignedEightEight Deceleration { get; } = SignedEightEight.FromPixelFraction(1, 4);
}
