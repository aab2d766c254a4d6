namespace SuperMetroid.Core.Frontend.Intro;

internal readonly partial record struct IntroNarrationPageDefinition(
    IntroNarrationPageOpening Opening,
    IntroNarrationPageClosing Closing,
    IntroIllustration? TurnsTo) : IStateGraphNode
{
}
