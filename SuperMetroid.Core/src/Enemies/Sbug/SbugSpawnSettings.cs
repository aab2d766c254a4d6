namespace SuperMetroid.Core.Enemies.Sbug;

using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Enemies.Sbug;

/// <summary>
/// Required placement controls for Sbug.
/// </summary>
/// <remarks>
/// Speed, initial heading, activation radius, and the behavior that selects the deterministic
/// motion state machine entered on activation.
/// </remarks>
[StateGraph(StateGraphMembers.ConstructorParameterProperties)]
internal sealed partial record SbugSpawnSettings(
    int Speed,
    RotationAngle InitialAngle,
    int ActivationRadius,
    SbugActivationBehavior Behavior) : EnemySpawnSettings;
