/*
 * Models a growing shutter's wait as either a count of updates or a distance to Samus, and lets
 * callers branch on which one through a GrowingShutterWaitCases handler set.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Shutters;

[StateGraph]
public abstract partial record GrowingShutterWait
{
	/// <summary>Hands this wait to the case for its kind.</summary>
	internal abstract TResult Match<TContext, TResult>(GrowingShutterWaitCases<TContext, TResult> cases, TContext context);

	public sealed partial record Timer(int Updates) : GrowingShutterWait
	{
		/// <summary>
		/// The cases object goes through Ensure.NotNull before its Timer handler receives this
		/// record and the caller's context.
		/// </summary>
		internal override TResult Match<TContext, TResult>(GrowingShutterWaitCases<TContext, TResult> cases, TContext context) =>
			Ensure.NotNull(cases, nameof(cases)).Timer(this, context);
	}

	public sealed partial record SamusNear(int Distance) : GrowingShutterWait
	{
		/// <summary>
		/// Same dispatch as Timer, but to the SamusNear handler.
		/// </summary>
		internal override TResult Match<TContext, TResult>(GrowingShutterWaitCases<TContext, TResult> cases, TContext context) =>
			Ensure.NotNull(cases, nameof(cases)).SamusNear(this, context);
	}
}
