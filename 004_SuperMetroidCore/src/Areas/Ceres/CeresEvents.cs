using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using static SuperMetroid.Core.EnumerableExtensions;

namespace SuperMetroid.Core.Areas.Ceres;

[GenerateCaseMethods]
internal abstract partial record CeresBabyCue : IStateGraphNode {
	/// <summary>
	/// Private constructor lets only the nested records derive, so these three cues are the
	/// complete set.
	/// </summary>
	private CeresBabyCue() {
	}

	internal sealed partial record ReactsToMotion : CeresBabyCue;

	internal sealed partial record UpdateColors(CeresBabyShade Shade) : CeresBabyCue;

	internal sealed partial record Cries : CeresBabyCue;
}
