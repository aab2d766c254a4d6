namespace SuperMetroid.Core.Enemies.Shutters;


/// <summary>
/// A two-way branch over growing shutter waits: <c>Timer</c> or <c>SamusNear</c>.
/// </summary>
internal sealed partial record GrowingShutterWaitCases<TContext, TResult>(
  [StateGraph] System.Func<GrowingShutterWait.Timer, TContext, TResult> Timer,
  [StateGraph] System.Func<GrowingShutterWait.SamusNear, TContext, TResult> SamusNear
) : IStateGraphNode;
