namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>Bundle of horizontal back scroll mode, vertical back scroll mode, background source. Topological product.</summary>
/// <param name="Horizontal">Horizontal argument for <see cref="BackgroundScrollModes"/>.</param>
/// <param name="Vertical">Vertical argument for <see cref="BackgroundScrollModes"/>.</param>
/// <param name="Source">Source argument for <see cref="BackgroundScrollModes"/>.</param>
public readonly partial record struct BackgroundScrollModes(
        BackgroundAxisScroll Horizontal,
        BackgroundAxisScroll Vertical,
        RoomBackgroundSource Source
)
{
        /// <summary>Follows the foreground in both dimensions, with the level as background source.</summary>
        /// <para>Aggregate: backgroundXPosition = foregroundXPosition.</para>
        /// <para>Aggregate: backgroundYPosition = foregroundYPosition.</para>
        public static readonly BackgroundScrollModes FollowsForeground
                = new(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level);
}
