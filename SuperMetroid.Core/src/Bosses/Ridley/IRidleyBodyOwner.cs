/*
 * Callbacks a Ridley body makes on its owner: LiftOff, and CutFireballingShort, which returns a
 * body segment or null for the given Samus state.
 */
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Ridley;

internal interface IRidleyBodyOwner
{
    void LiftOff();

    RidleyBodySegment? CutFireballingShort(SamusState samus);
}
