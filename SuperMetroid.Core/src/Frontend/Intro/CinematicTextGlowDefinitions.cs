/*
 * Holds a single constant, GlowStepDuration, for the intro text glow.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

[StateGraph]
static partial class CinematicTextGlowDefinitions
{
    internal const int GlowStepDuration = 5;
}
