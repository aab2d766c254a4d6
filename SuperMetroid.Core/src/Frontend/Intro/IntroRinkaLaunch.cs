using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Launches one zero-gravity Rinka at a declared visible position and drift.
/// </summary>
/// <param name="Position">Where the Rinka's origin begins, in visible coordinates.</param>
/// <param name="Drift">Constant speed under zero gravity.</param>
/// <param name="Flight">Whether this flight strikes Samus.</param>
internal readonly partial record struct IntroRinkaLaunch(
    Offset16<ScreenPixels> Position,
    SignedSixteenSixteen Drift,
    IntroRinkaFlight Flight);
