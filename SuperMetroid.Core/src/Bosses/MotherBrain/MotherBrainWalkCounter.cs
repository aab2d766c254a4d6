/*
 * Exposes a walk credit that callers read but only this assembly sets.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public sealed partial class MotherBrainWalkCounter
{
    public MotherBrainWalkCredit Credit { get; internal set; }
}
