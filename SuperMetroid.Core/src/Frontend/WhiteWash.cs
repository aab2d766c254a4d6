/*
 * Builds a white tint whose fade level counts down over 31 steps, while PacedFadeSteps decides on
 * which updates each step lands. Callers call Fade to advance it and read Layer for the current
 * tint until IsGone.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend;

/// <summary>A white screen tint that fades away in paced steps.</summary>
internal sealed partial class WhiteWash
{
    internal const int Steps = 31;
    private readonly PacedFadeSteps fade;
    private WhiteWash(PacedFadeSteps fade) => this.fade = fade;
    internal bool IsGone => fade.IsComplete;
    internal ScreenTintLayer Layer => new(Colour(fade.Left));
    internal static WhiteWash FullWhite(int updatesPerStep, int firstStepUpdate)
        => new(new PacedFadeSteps(Steps, updatesPerStep, firstStepUpdate));
    internal void Fade() => fade.Advance();
    /// <summary>
    /// For example, 31 steps left gives FadeLevel(31, 31), and 0 gives level 0 of 31.
    /// </summary>
    internal static ShownColour.Faded Colour(int stepsLeft)
        => new(RgbColor.White, new FadeLevel(stepsLeft, Steps));
}
