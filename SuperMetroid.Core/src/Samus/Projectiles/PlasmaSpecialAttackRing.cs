using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>Behaviour of the Plasma special attack ring; each step advances the Plasma combo.</summary>
internal sealed partial class PlasmaSpecialAttackRing : SpecialAttackParticleBehavior<PlasmaParticleState>
{
    public PlasmaSpecialAttackRing()
    {
    }

    private protected override SoundEffectId? Step(SamusShotUpdate update, PlasmaParticleState state)
    {
        update.Shots.Combos.StepPlasmaCombo(update.Samus, update.Held, state, update.SamusBombs, update.Camera);
        // Always null: this step never requests a sound effect, whatever the Plasma combo step
        // does.
        return null;
    }
}
