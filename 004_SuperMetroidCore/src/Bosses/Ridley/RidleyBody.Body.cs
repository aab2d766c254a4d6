using SuperMetroid.Core.Actors;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Concurrency;
using SuperMetroid.Core.Hazards;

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
