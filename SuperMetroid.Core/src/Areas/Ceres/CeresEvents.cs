/*
 * Models a closed set of three baby cues as nested records; Match hands each cue, with a
 * caller-supplied context, to the matching delegate of a CeresBabyCueCases record and returns that
 * delegate's result.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Areas.Ceres;

[GenerateCaseMethods]
internal abstract partial record CeresBabyCue : IStateGraphNode {
	/// <summary>
	/// Being private, this constructor lets only types nested in CeresBabyCue derive from it, so
	/// Match's switch names every kind declared here.
	/// </summary>
	private CeresBabyCue() {
	}

	/// <summary>Hands the cue to the case that handles its kind.</summary>
	internal TResult Match<TContext, TResult>(CeresBabyCueCases<TContext, TResult> cases, TContext context) =>
		this switch {
			ReactsToMotion reacts => Ensure.NotNull(cases).ReactsToMotion(reacts, context),
			UpdateColors update => Ensure.NotNull(cases).UpdateColors(update, context),
			Cries cries => Ensure.NotNull(cases).Cries(cries, context),
			_ => throw new InvalidOperationException($"Undefined {nameof(CeresBabyCue)} {this}."),
		};

	internal sealed partial record ReactsToMotion : CeresBabyCue;

	internal sealed partial record UpdateColors(CeresBabyShade Shade) : CeresBabyCue;

	internal sealed partial record Cries : CeresBabyCue;
}
