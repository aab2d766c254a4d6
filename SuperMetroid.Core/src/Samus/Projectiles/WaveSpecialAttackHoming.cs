namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Steps a wave particle through the wave combination.
/// </summary>
internal sealed partial class WaveSpecialAttackHoming : SpecialAttackParticleBehavior<WaveParticleState>
{
    /// <summary>
    /// The sound effect comes straight from the combo step; this class adds no behavior of its own.
    /// </summary>
    private protected override SuperMetroid.Core.Audio.SoundEffectId Step(SamusShotUpdate update, WaveParticleState state) =>
        update.Shots.Combos.StepWaveCombo(update.Samus, update.Held, state, update.SamusBombs);
}
