namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// Open and closed reaches differ only horizontally: 128 to open, 176 to stay open. This 48-unit
/// gap keeps the eye from toggling when the ball rests near the edge.
/// </summary>
internal static partial class MorphBallEyeWatchDefinitions
{
    /// <summary>
    /// Horizontal Morph Ball distance from the eye within which a closed eye opens.
    /// </summary>
    internal const int OpeningReachX = 128;

    /// <summary>
    /// Wider horizontal tolerance applied once the eye is open: the Morph Ball must move
    /// farther away before the close edge trips, so detection stays armed while it hovers.
    /// </summary>
    internal const int StayOpenReachX = 176;

    /// <summary>
    /// Vertical Morph Ball distance from the eye within which a closed eye opens.
    /// </summary>
    internal const int OpeningReachY = 128;

    /// <summary>
    /// Vertical tolerance once open; the same as the opening reach.
    /// </summary>
    internal const int StayOpenReachY = 128;

    /// <summary>
    /// Ticks spent on the opening and closing transition animations.
    /// </summary>
    internal const int TransitionDuration = 32;
}
