namespace SuperMetroid.Core.Enemies.Animals;

using SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// The seven frames a standing Dachora uses for one facing direction.
/// </summary>
/// <param name="HeadUp">The head held up.</param>
/// <param name="NeckStretched">The neck stretched out.</param>
/// <param name="HeadLowered">The head lowered.</param>
/// <param name="HeadToGround">The head down at the ground.</param>
/// <param name="HeadRaising">The head on its way back up.</param>
/// <param name="EyeHalfShut">The eye half shut.</param>
/// <param name="EyeShut">The eye shut.</param>
internal sealed partial record DachoraStance(
    EnemyFrameId HeadUp,
    EnemyFrameId NeckStretched,
    EnemyFrameId HeadLowered,
    EnemyFrameId HeadToGround,
    EnemyFrameId HeadRaising,
    EnemyFrameId EyeHalfShut,
    EnemyFrameId EyeShut)
{
    /// <summary>The seven frames of a Dachora standing facing left.</summary>
    internal static DachoraStance Left { get; } = new(
        HeadUp: EnemyFrameId.DachoraStandingFacingLeftHeadUp,
        NeckStretched: EnemyFrameId.DachoraStandingFacingLeftNeckStretched,
        HeadLowered: EnemyFrameId.DachoraStandingFacingLeftHeadLowered,
        HeadToGround: EnemyFrameId.DachoraStandingFacingLeftHeadToGround,
        HeadRaising: EnemyFrameId.DachoraStandingFacingLeftHeadRaising,
        EyeHalfShut: EnemyFrameId.DachoraStandingFacingLeftEyeHalfShut,
        EyeShut: EnemyFrameId.DachoraStandingFacingLeftEyeShut);

    /// <summary>The seven frames of a Dachora standing facing right.</summary>
    internal static DachoraStance Right { get; } = new(
        HeadUp: EnemyFrameId.DachoraStandingFacingRightHeadUp,
        NeckStretched: EnemyFrameId.DachoraStandingFacingRightNeckStretched,
        HeadLowered: EnemyFrameId.DachoraStandingFacingRightHeadLowered,
        HeadToGround: EnemyFrameId.DachoraStandingFacingRightHeadToGround,
        HeadRaising: EnemyFrameId.DachoraStandingFacingRightHeadRaising,
        EyeHalfShut: EnemyFrameId.DachoraStandingFacingRightEyeHalfShut,
        EyeShut: EnemyFrameId.DachoraStandingFacingRightEyeShut);
}
