namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Launches one two-Rinka flight line after a declared wait.
/// </summary>
internal sealed partial record IntroRinkaLaunchWave(
    int Wait,
    IReadOnlyList<IntroRinkaLaunch> Pair);
