namespace SuperMetroid.Core.Enemies.Choot;

/// <summary>
///     The gameplay-facing setup for Choot, either captured at its spawn or waiting in a room's
///     spawn list.
/// </summary>
///
/// <param name="FallingPath">
///     The authored pattern this Choot falls along. This controls the path definition, not the
///     live route state.
/// </param>
/// <param name="PatternLoops">
///     How many forward passes this Choot makes before it starts returning. Use
///     <see cref="ChootFallingPath.UnboundedLoops" /> for the original level-data value that falls
///     until it despawns.
/// </param>
/// <param name="JumpDelay">
///     The authored jump delay retained for the original level-data format. Its value
///     round-trips through serialization without affecting path behavior.
/// </param>
internal sealed partial record ChootSpawnSettings(
    ChootFallingPath FallingPath,
    int PatternLoops,
    int JumpDelay) : EnemySpawnSettings;
