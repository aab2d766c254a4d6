namespace SuperMetroid.Core.Samus.Movement;

using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.World;

/// <summary>
/// A boost stage paired with the countdown that remains after advancing to it.
/// </summary>
internal sealed partial record SamusBoostStageTiming(int Stage, int CountdownAfterAdvance) : IStateGraphNode;
