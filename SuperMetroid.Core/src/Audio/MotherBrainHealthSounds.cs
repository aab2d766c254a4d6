namespace SuperMetroid.Core.Audio;

/// <summary>
/// Boss energy threshold for warning sounds, compiled into each caller as a constant.
/// </summary>
[StateGraph]
static partial class MotherBrainHealthSounds { public const int MinimumEnergy = 81; }
