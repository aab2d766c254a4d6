using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Mutable per-step scratch for the rainbow-beam attack's requests, snapshotted into the
/// immutable <see cref="MotherBrainRainbowBeamAttackStepResult"/>.
/// </summary>
[StateGraph]
internal sealed partial class MotherBrainRainbowBeamStepRequests : IStateGraphNode
{
    /// <summary>
    /// Instruction effects the step produced, in the order the caller applies them.
    /// </summary>
    private readonly List<MotherBrainStepEffect> _effects = new(capacity: 4);

    internal MotherBrainForcedSamusMovementResult? Movement { get; set; }

    /// <summary>
    /// Records one step-instruction effect for the boss authority to apply.
    /// </summary>
    internal void Start(MotherBrainStepEffect effect) => _effects.Add(effect);

    internal MotherBrainFadeImage? DrainColourImage { get; set; }

    internal MotherBrainFadeImage? RevivalColourImage { get; set; }

    internal MotherBrainFadeImage? DeathFadeImage { get; set; }

    internal MotherBrainFadeImage? CorpseFadeImage { get; set; }

    /// <summary>
    /// Holds one explosion, and setting it again overwrites the earlier one. Death explosions
    /// instead build up in a list.
    /// </summary>
    internal MotherBrainRainbowExplosionRequest? Explosion { get; set; }

    /// <summary>
    /// Callers add to this list directly, and the capacity is only a starting size that grows as
    /// needed.
    /// </summary>
    internal List<MotherBrainDeathExplosionRequest> DeathExplosions { get; } = new(capacity: 4);

    internal List<MotherBrainCorpseDustRequest> CorpseDustRequests { get; } = new(capacity: 1);

    internal List<ColourEffectId> EscapeColourEffectRequests { get; } = new(capacity: 4);

    internal DustExplosionRequest? EscapeDoorExplosion { get; set; }

    internal List<MotherBrainEscapeDoorParticleSpawnRequest> EscapeDoorParticleSpawns { get; } = new(capacity: 8);

    /// <summary>
    /// Holds at most one spawn request, and a later assignment replaces it.
    /// </summary>
    internal RoomObjectSpawnRequest<MotherBrainRoomMutation>? EscapeDoorObject { get; set; }

    /// <summary>
    /// Forces the Samus-projectile cooldown this frame, when set.
    /// </summary>
    internal int? SamusProjectileCooldown { get; set; }

    /// <summary>
    /// Each earthquake call replaces the whole request, so the last call made wins.
    /// </summary>
    internal MotherBrainEarthquakeRequest? Earthquake { get; private set; }

    /// <summary>
    /// Shakes for <paramref name="frames"/> and then ends.
    /// </summary>
    internal void StartEarthquake(EarthquakeShake shake, int frames)
    {
        // The frame count is passed on unchecked, so zero or negative values reach the request as
        // given.
        Earthquake = new MotherBrainEarthquakeRequest(shake, new MotherBrainEarthquakeLength.Lasting(frames));
    }

    /// <summary>
    /// Shakes until the earthquake is stopped.
    /// </summary>
    internal void StartIndefiniteEarthquake(EarthquakeShake shake)
    {
        Earthquake = new MotherBrainEarthquakeRequest(shake, MotherBrainEarthquakeLength.Indefinite);
    }

    /// <summary>
    /// Keeps the current earthquake's shake, letting it run indefinitely.
    /// </summary>
    internal void KeepEarthquakeGoing()
    {
        // Reads the shake set earlier on this object; if no earthquake was requested yet, the new
        // request carries a null shake.
        Earthquake = new MotherBrainEarthquakeRequest(Earthquake?.Shake, MotherBrainEarthquakeLength.Indefinite);
    }

    /// <summary>
    /// Stops the earthquake, keeping its last shake.
    /// </summary>
    internal void StopEarthquake()
    {
        // Like KeepEarthquakeGoing, this keeps only a shake already set here, and yields a null
        // shake when none was.
        Earthquake = new MotherBrainEarthquakeRequest(Earthquake?.Shake, MotherBrainEarthquakeLength.Stopped);
    }

    /// <summary>
    /// Snapshots the current step's requests into the immutable observation result.
    /// </summary>
    internal MotherBrainRainbowBeamAttackStepResult ToResult() => new(
        Movement: Movement,
        Effects: [.. _effects],
        DrainColourImage: DrainColourImage,
        RevivalColourImage: RevivalColourImage,
        DeathFadeImage: DeathFadeImage,
        CorpseFadeImage: CorpseFadeImage,
        Explosion: Explosion,
        DeathExplosions: DeathExplosions,
        CorpseDustRequests: CorpseDustRequests,
        EscapeColourEffectRequests: EscapeColourEffectRequests,
        EscapeDoorExplosion: EscapeDoorExplosion,
        EscapeDoorParticleSpawns: EscapeDoorParticleSpawns,
        EscapeDoorObject: EscapeDoorObject,
        Earthquake: Earthquake,
        SamusProjectileCooldown: SamusProjectileCooldown);
}
