using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Output of one Mother Brain rainbow-beam attack behavior step.
/// </summary>
/// <param name="Movement">Forced Samus movement applied by this step, if any.</param>
/// <param name="Effects">Runtime effects that should be recorded after applying the returned state.</param>
/// <param name="DrainColourImage">DrainColour image request from the original execution step, if this step requested it.</param>
/// <param name="RevivalColourImage">RevivalColour image request from the original execution step, if this step requested it.</param>
/// <param name="DeathFadeImage">DeathFade image request from the original execution step, if this step requested it.</param>
/// <param name="CorpseFadeImage">CorpseFade image request from the original execution step, if this step requested it.</param>
/// <param name="Explosion">Large rainbow death explosion request, if this step requested it.</param>
/// <param name="DeathExplosions">Small sprite death-explosion requests emitted by this step.</param>
/// <param name="CorpseDustRequests">Short-lived dust-cloud requests emitted while the corpse crashes to the boss room floor.</param>
/// <param name="EscapeColourEffectRequests">Original $a957 queued ColourEffects to start before the escape door sequence draws.</param>
/// <param name="EscapeDoorExplosion">Original Y900 escape-door sprite request, if the escape-door sequence started.</param>
/// <param name="EscapeDoorParticleSpawns">Original $c13b escape-door particle spawn requests.</param>
/// <param name="EscapeDoorObject">Escape-door object spawn request, if the sequence reached red-door replacement.</param>
/// <param name="Earthquake">Room earthquake request, if this step requested it.</param>
/// <param name="SamusProjectileCooldown">Positive frame-timer value to store at <see cref="MotherBrainRuntimeAddresses.SamusProjectileCooldown"/>.</param>
public readonly partial record struct MotherBrainRainbowBeamAttackStepResult(
    MotherBrainForcedSamusMovementResult? Movement,
    IReadOnlyList<MotherBrainStepEffect> Effects,
    MotherBrainFadeImage? DrainColourImage,
    MotherBrainFadeImage? RevivalColourImage,
    MotherBrainFadeImage? DeathFadeImage,
    MotherBrainFadeImage? CorpseFadeImage,
    MotherBrainRainbowExplosionRequest? Explosion,
    IReadOnlyList<MotherBrainDeathExplosionRequest> DeathExplosions,
    IReadOnlyList<MotherBrainCorpseDustRequest> CorpseDustRequests,
    IReadOnlyList<ColourEffectId> EscapeColourEffectRequests,
    DustExplosionRequest? EscapeDoorExplosion,
    IReadOnlyList<MotherBrainEscapeDoorParticleSpawnRequest> EscapeDoorParticleSpawns,
    RoomObjectSpawnRequest<MotherBrainRoomMutation>? EscapeDoorObject,
    MotherBrainEarthquakeRequest? Earthquake,
    int? SamusProjectileCooldown)
{
    /// <summary>
    /// Returns whether one specific rainbow-beam step effect was emitted.
    /// </summary>
    /// <param name="effect">Effect to test.</param>
    /// <returns><see langword="true"/> when <paramref name="effect"/> is present; otherwise <see langword="false"/>.</returns>
    public bool Starts(MotherBrainStepEffect effect)
    {
        // Membership is a linear scan using the enum's default equality, so the order of Effects
        // and any duplicates in it do not change the answer. An empty list reports false for every
        // effect. Effects must not be null, which a default instance of this struct leaves it as.
        // On null, the LINQ Contains extension throws instead of returning false.
        return Effects.Contains(effect);
    }
}
