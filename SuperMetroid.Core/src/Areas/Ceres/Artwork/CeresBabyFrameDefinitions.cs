using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Areas.Ceres.Artwork;

/// <summary>The frames the Ceres baby is shown as, by pose.</summary>
[StateGraph]
internal static partial class CeresBabyFrameDefinitions
{
    /// <summary>
    /// Each of the three poses maps to one frame of its own name.
    /// </summary>
    internal static EnemyFrameTable<CeresBabyPose> ShownFrames { get; } = new()
    {
        { CeresBabyPose.Horizontal, EnemyFrameId.CeresBabyHorizontal },
        { CeresBabyPose.Round, EnemyFrameId.CeresBabyRound },
        { CeresBabyPose.Vertical, EnemyFrameId.CeresBabyVertical },
    };
}
