using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Groups the six body parts. Record equality compares all of them, and updates are copies made
/// with `with`.
/// </summary>
internal sealed partial record RidleyBody(
    RidleyFlight Flight,
    RidleyReveal Reveal,
    RidleyBodyAnimation Animation,
    RidleyBodyContact Contact,
    RidleyDrawing Drawing,
    RidleyTail Tail)
{
}
