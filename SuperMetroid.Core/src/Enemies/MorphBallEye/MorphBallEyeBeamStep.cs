/*
 * Hooks the beam update into the step that runs before enemy selection, handing all the work to
 * the behaviour.
 */
namespace SuperMetroid.Core.Enemies.MorphBallEye;

internal sealed partial class MorphBallEyeBeamStep : IStepBeforeEnemySelection
{
    private MorphBallEyeBehavior species;
    public MorphBallEyeBeamStep(MorphBallEyeBehavior species) =>
        this.species = species;
    public void StepBeforeEnemySelection() =>
        species.StepMorphBallEyeBeam();
}
