namespace SuperMetroid.Core.Compatibility;

/// <summary>Resuming from a pause that began on an elevator transition disarms the transition (Wiki/The_game_engine#Transition_start).</summary>
/// <remarks>Preserve, braking included. <c>PauseGame</c> sets <c>elevatorArmed</c> into <c>elevatorDisarmedDuringPause</c> and clears it; <c>UnpauseGame</c> restores only the <em>armed</em> flag from storage. Reaching the doorframe resumes first, so contact arms and the exit that disarms stands; resuming at the doorstep arms nothing and the same contact transitions. One frame of flying through decides, with no warning.</remarks>
public static partial class UnpauseDisarmsElevator
{
    /// <summary>The arming a resume installs even when the elevator is armed when paused; only what was stored survives, and absence stores nothing.</summary>
    internal static TArming ArmingAfterResume<TArming>(TArming unarmed) where TArming : struct, Enum => unarmed;
}
