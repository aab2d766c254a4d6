namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>
/// Shared fade timing for the pause screen; at 1, every fade step waits one frame.
/// </summary>
internal static partial class PauseFadeTiming
{
	// Frames waited before each fade step.
	public const int WaitBeforeEachStep = 1;
}
