using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>Projectile impact sound requests.</summary>
internal sealed partial class ProjectileImpactAudio : IStateGraphNode
{
    /// <summary>The impact audio context of the current frame; missile impacts stay silent in a cinematic context.</summary>
    private ImpactAudioContext _frame;

    internal ProjectileImpactAudio(GameplaySoundRequests requests)
    {
        Requests = Ensure.NotNull(requests, nameof(requests));
    }

    /// <summary>The gameplay queue this surface requests impact sounds through.</summary>
    internal GameplaySoundRequests Requests { get; }

    /// <summary>Enters this projectile impact frame with the given audio context.</summary>
    public void BeginImpactAudioFrame(ImpactAudioContext context) => _frame = context;

    /// <summary>
    /// Beam impacts queue their sound in every audio context, cinematic included; only missile
    /// impacts are gated.
    /// </summary>
    internal void RequestBeamImpactSound() => Requests.QueueSound(EnemySound.BeamImpact, SoundRequestPriority.Normal);

    internal void RequestMissileImpactSound()
    {
        // Compares against the context stored by the last BeginImpactAudioFrame, so that call must
        // come before impacts are resolved in a frame.
        if (_frame != ImpactAudioContext.Cinematic)
        {
            Requests.QueueSound(EnemySound.WeaponExplosion, SoundRequestPriority.Normal);
        }
    }
}
