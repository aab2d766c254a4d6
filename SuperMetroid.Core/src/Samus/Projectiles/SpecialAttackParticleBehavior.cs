/*
 * Advances a special-attack particle by one update: each subclass's Step moves it and may name a
 * sound, which Run queues at normal priority.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus.Projectiles;

[StateGraph]
internal abstract partial class SpecialAttackParticleBehavior<TState> : SamusStatefulShotBehavior<TState>
    where TState : SpecialAttackParticleState
{
    internal sealed override void Run(SamusShotUpdate update, TState state)
    {
        var sound = Step(update, state);
        if (sound is not null)
            update.Shots.AudioRequests.QueueSound(sound, SoundRequestPriority.Normal);
    }

    /// <summary>
    /// Returns null when nothing should sound this update.
    /// </summary>
    private protected abstract SoundEffectId? Step(SamusShotUpdate update, TState state);
}

[StateGraph]
internal sealed partial class SpazerSpecialAttackFlight : SpecialAttackParticleBehavior<SpazerParticleState>
{
    /// <summary>
    /// All Spazer movement lives in the shared combo logic, which gets Samus, held input, bombs and
    /// the camera's Y.
    /// </summary>
    private protected override SoundEffectId? Step(SamusShotUpdate update, SpazerParticleState state)
        => update.Shots.Combos.StepSpazerCombo(update.Samus, update.Held, state, update.SamusBombs, update.Camera.Y);
}
