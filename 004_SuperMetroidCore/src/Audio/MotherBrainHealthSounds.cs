using StateMod.GraphMetadata;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// Boss energy threshold for warning sounds, compiled into each caller as a constant.
/// </summary>
[StateRoot]
static class MotherBrainHealthSounds { public const int MinimumEnergy = 81; }
