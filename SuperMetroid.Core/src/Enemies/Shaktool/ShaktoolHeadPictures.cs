using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool;

/// <summary>
/// Each of the eight compass directions maps to exactly one head frame. Adding a direction means
/// adding an entry here.
/// </summary>
internal static partial class ShaktoolHeadPictureDefinitions
{
    // One-write picture constant: every direction keeps its own frame.
    internal static readonly IdentityTable<CompassDirection, EnemyFrameId> AimedPictures =
        new(new System.Collections.Generic.Dictionary<CompassDirection, EnemyFrameId>
        {
            [CompassDirection.Up] = EnemyFrameId.ShaktoolHeadUp,
            [CompassDirection.UpRight] = EnemyFrameId.ShaktoolHeadUpRight,
            [CompassDirection.Right] = EnemyFrameId.ShaktoolHeadRight,
            [CompassDirection.DownRight] = EnemyFrameId.ShaktoolHeadDownRight,
            [CompassDirection.Down] = EnemyFrameId.ShaktoolHeadDown,
            [CompassDirection.DownLeft] = EnemyFrameId.ShaktoolHeadDownLeft,
            [CompassDirection.Left] = EnemyFrameId.ShaktoolHeadLeft,
            [CompassDirection.UpLeft] = EnemyFrameId.ShaktoolHeadUpLeft,
        });
}

/// <summary>
/// Head-frame lookup. The direction->picture table is owned by
/// <see cref="ShaktoolHeadPictureDefinitions"/>; this facade only reads it.
/// </summary>
internal static partial class ShaktoolHeadPictures
{
    /// <summary>
    /// Only directions present in AimedPictures have a frame, so the orientation must be one of
    /// those eight.
    /// </summary>
    internal static EnemyFrameId Aiming(CompassDirection orientation) =>
        ShaktoolHeadPictureDefinitions.AimedPictures[orientation];
}
