/*
 * A read-only value pairing a RidleyFade with a step; Of returns it unchanged if its fade matches,
 * else throws.
 */
namespace SuperMetroid.Core.Bosses.Ridley;

public readonly partial record struct RidleyFadeImage
{
    internal RidleyFadeImage(RidleyFade fade, int step)
    {
        Fade = fade;
        Step = step;
    }

    public RidleyFade Fade { get; }

    public int Step { get; }

    /// <summary>
    /// A mismatch throws ArgumentException, with the message naming both fades and the step.
    /// </summary>
    internal RidleyFadeImage Of(RidleyFade expected)
    {
        if (Fade != expected)
        {
            throw new ArgumentException(
                $"Image {Step} of {Fade} is not an image of {expected}.",
                nameof(expected));
        }

        return this;
    }

    public override string ToString()
    {
        return $"{Fade} {Step}";
    }
}
