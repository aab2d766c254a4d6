using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// Groups the artwork poses used while a Space Pirate climbs one wall side.
/// </summary>
/// <param name="Wall">Gets the wall side that owns the collection.</param>
/// <param name="LegsHanging">Gets the limbs-returned, pre-bend pose.</param>
/// <param name="KneesBending">Gets the flexed, pre-crouch pose.</param>
/// <param name="KneesTucked">Gets the pulled-up, body-low pose.</param>
/// <param name="LegsPushing">Gets the pre-extension, body-high pose.</param>
/// <param name="LegsStretched">Gets the extended, upstroke pose.</param>
internal sealed partial record WallSpacePirateClimbPoses(
    HorizontalDirection Wall,
    EnemyFrameId LegsHanging,
    EnemyFrameId KneesBending,
    EnemyFrameId KneesTucked,
    EnemyFrameId LegsPushing,
    EnemyFrameId LegsStretched)
{
    /// <summary>
    /// Gets the artwork group for climbing the left wall.
    /// </summary>
    internal static WallSpacePirateClimbPoses LeftWall { get; } = new(
        HorizontalDirection.Left,
        EnemyFrameId.WallPirateOnLeftWallLegsHanging,
        EnemyFrameId.WallPirateOnLeftWallKneesBending,
        EnemyFrameId.WallPirateOnLeftWallKneesTucked,
        EnemyFrameId.WallPirateOnLeftWallLegsPushing,
        EnemyFrameId.WallPirateOnLeftWallLegsStretched);

    /// <summary>
    /// Gets the artwork group for climbing the right wall.
    /// </summary>
    internal static WallSpacePirateClimbPoses RightWall { get; } = new(
        HorizontalDirection.Right,
        EnemyFrameId.WallPirateOnRightWallLegsHanging,
        EnemyFrameId.WallPirateOnRightWallKneesBending,
        EnemyFrameId.WallPirateOnRightWallKneesTucked,
        EnemyFrameId.WallPirateOnRightWallLegsPushing,
        EnemyFrameId.WallPirateOnRightWallLegsStretched);
}
