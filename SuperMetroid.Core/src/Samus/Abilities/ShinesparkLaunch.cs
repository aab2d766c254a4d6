/*
 * Pairs each shinespark launch direction with the Samus pose it shows and the phase it runs, as
 * six shared static instances built through a private constructor.
 */
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Abilities;

public sealed partial class ShinesparkLaunch
{
    private ShinesparkLaunch(SamusPoseId pose, ShinesparkPhase phase)
    {
        Pose = pose;
        Phase = phase;
    }

    /// <summary>
    /// Each left and right pair shares one phase, so the facing side lives only in the pose; code
    /// that branches on Phase treats both sides alike.
    /// </summary>
    public static ShinesparkLaunch HorizontalRight { get; } = new(SamusPoseId.ShinesparkHorizontalRightPose, ShinesparkPhase.Horizontal);
    public static ShinesparkLaunch HorizontalLeft { get; } = new(SamusPoseId.ShinesparkHorizontalLeftPose, ShinesparkPhase.Horizontal);
    public static ShinesparkLaunch VerticalRight { get; } = new(SamusPoseId.ShinesparkVerticalRightPose, ShinesparkPhase.Vertical);
    public static ShinesparkLaunch VerticalLeft { get; } = new(SamusPoseId.ShinesparkVerticalLeftPose, ShinesparkPhase.Vertical);
    public static ShinesparkLaunch DiagonalRight { get; } = new(SamusPoseId.ShinesparkDiagonalRightPose, ShinesparkPhase.Diagonal);
    public static ShinesparkLaunch DiagonalLeft { get; } = new(SamusPoseId.ShinesparkDiagonalLeftPose, ShinesparkPhase.Diagonal);

    public SamusPoseId Pose { get; }
    public ShinesparkPhase Phase { get; }
}
