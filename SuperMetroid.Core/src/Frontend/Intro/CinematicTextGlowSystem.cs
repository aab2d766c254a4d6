/*
 * Keeps a list of glowing text cells, each with its own animation player that starts at Glowing.
 * Step advances every glow, recolours its cell on a new frame, then removes finished glows.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

[StateGraph]
sealed partial class CinematicTextGlowSystem
{
    private readonly List<Glow> glows = [];

    public void Spawn(int column, int row)
    {
        glows.Add(new Glow(
            column,
            row,
            AnimationPlayer<IntroTextGlowSegment, IntroTextGlowStep, NoAnimationCue>
                .Starting(IntroTextGlowAnimations.Segments, IntroTextGlowAnimations.Glowing)));
    }

    public void Step(IntroNarrationText text)
    {
        Ensure.NotNull(text);

        foreach (var glow in glows)
            if (glow.Steps.StepToNewFrame() is { } step)
                text.Recolour(glow.Column, glow.Row, step);

        // Removing after the loop avoids changing the list during foreach, and lets a glow's final
        // frame recolour its cell before the glow is dropped.
        glows.RemoveAll(glow => glow.Steps.IsResting);
    }

    [StateGraph]
    private sealed partial record Glow(
        int Column,
        int Row,
        AnimationPlayer<IntroTextGlowSegment, IntroTextGlowStep, NoAnimationCue> Steps);
}
