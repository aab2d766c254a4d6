using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus;

/// <summary>
/// Outcome of one reserve refill step: whether to play the refill sound, and whether refilling has
/// finished.
/// </summary>
public readonly partial record struct SamusReserveAutoRecoveryStep(
    bool RefillSoundRequested,
    bool Completed);
