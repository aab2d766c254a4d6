namespace SuperMetroid.Core.Enemies.Choot;

/// <summary>
/// Mutable per-choot state that is saved and restored.
/// </summary>
public sealed partial class ChootEnemyState : IStateGraphNode
{
    /// <summary>
    /// Stays Over until a finished jump starts a fresh loop.
    /// </summary>
    internal ChootFallLoop FallingLoop { get; set; } = ChootFallLoop.Over.Instance;
    /// <summary>
    /// Starts ended; activation replaces it with a new countdown.
    /// </summary>
    public UpdateCountdown JumpDelayTimer { get; internal set; } =
        UpdateCountdown.Ended();

    internal ChootEnemyState(ChootAction action) => Action = action;

    /// <summary>
    /// The cue-native playback of the current animation
    /// (<see cref="EnemyAnimationPlayback"/>), advanced from the choot's
    /// <see cref="IEnemyAiFrame"/>. It is saved and restored with the rest
    /// of the state.
    /// </summary>
    internal SuperMetroid.Core.Animation.AnimationPlayback<ChootSegment> Playback
    {
        get;
        set;
    }
    public ChootAction Action { get; internal set; }
    public QuadraticSpeedCurvePlace YSpeedCurvePlace { get; internal set; }
    public int FallingPatternLoopCounter { get; internal set; }
    public SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> SpawnPosition
    {
        get;
        internal set;
    } =
        default;
    public SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>
        InitialFallingPosition
    {
        get;
        internal set;
    } = default;
    public SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> FallingOrigin
    {
        get;
        internal set;
    } =
        default;
    /// <summary>
    /// Set once at initialization and copied back into YSpeedCurvePlace when each fall ends.
    /// </summary>
    public QuadraticSpeedCurvePlace InitialYSpeedCurvePlace { get; internal set; }
}
