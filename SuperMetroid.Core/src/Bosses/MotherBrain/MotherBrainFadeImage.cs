/*
 * Immutable value pairing a fade with a step number; ToString prints the fade, a space, then the
 * step.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

public readonly partial record struct MotherBrainFadeImage
{
    internal MotherBrainFadeImage(MotherBrainFade fade, int step)
    {
        Fade = fade;
        Step = step;
    }

    public MotherBrainFade Fade { get; }
    public int Step { get; }

    public override string ToString()
    {
        return $"{Fade} {Step}";
    }
}
