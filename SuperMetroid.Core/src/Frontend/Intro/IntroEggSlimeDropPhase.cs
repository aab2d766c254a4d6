/*
 * Lists the stages of a slime drop. Step moves it from Launching to Splashing.
 */
namespace SuperMetroid.Core.Frontend.Intro;

internal enum IntroEggSlimeDropPhase
{
    Launching,
    Splashing,
    Combing
}
