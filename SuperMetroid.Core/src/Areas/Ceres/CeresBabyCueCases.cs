using System;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial record CeresBabyCueCases<TContext, TResult>(
	Func<CeresBabyCue.ReactsToMotion, TContext, TResult> ReactsToMotion,
	Func<CeresBabyCue.UpdateColors, TContext, TResult> UpdateColors,
	Func<CeresBabyCue.Cries, TContext, TResult> Cries) : IStateGraphNode;
