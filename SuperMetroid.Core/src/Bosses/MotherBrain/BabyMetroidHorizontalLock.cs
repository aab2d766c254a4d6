using System;

namespace SuperMetroid.Core.Bosses.MotherBrain;

// One lock's built-up closeness toward its target: rising while within
// reach, decaying back a step at a time otherwise, never below zero.
public sealed partial class BabyMetroidHorizontalLock
{
    public int Built { get; internal set; }

    /// <summary>
    /// Built has no upper cap. For example, ten updates in reach give 20, then three out of reach
    /// leave 17.
    /// </summary>
    internal void Update(bool withinReach) => Built = withinReach ? Built + BabyMetroidFightDefinitions.LockRise : Math.Max(0, Built - BabyMetroidFightDefinitions.LockDecay);

    internal bool HasBuiltTo(int threshold) => Built >= threshold;
}
