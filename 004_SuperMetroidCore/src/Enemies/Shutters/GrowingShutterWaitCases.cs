namespace SuperMetroid.Core.Enemies.Shutters;

using StateGraph;

/// <summary>
/// A two-way branch over growing shutter waits: <c>Timer</c> or <c>SamusNear</c>.
/// </summary>
internal sealed partial record GrowingShutterWaitCases<TContext, TResult>(
  [StateGraphField] System.Func<GrowingShutterWait.Timer, TContext, TResult> Timer,
  [StateGraphField] System.Func<GrowingShutterWait.SamusNear, TContext, TResult> SamusNear
) : IStateGraphNode;
