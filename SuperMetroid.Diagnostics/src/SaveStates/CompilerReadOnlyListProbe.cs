using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>
/// Recognises the read-only lists the compiler generates, whose type names start with
/// <c>&lt;&gt;z__</c>, for one element type.
/// </summary>
internal sealed class CompilerReadOnlyListProbe<T> : StateGraphProbe
{
	public CompilerReadOnlyListProbe(CompilerReadOnlyListStateType<T> type) : base(type)
	{
	}

	/// <summary>
	/// Both checks are needed. The name alone does not fix the element type.
	/// </summary>
	internal override bool Accepts(object value) =>
		value.GetType().Name.StartsWith("<>z__", StringComparison.Ordinal) && value is IReadOnlyList<T>;

	internal override bool AcceptsOnlyEnumerating => true;

	/// <summary>
	/// Array covariance makes this true when T is assignable to the other list's element type, so
	/// the narrower element type wins.
	/// </summary>
	internal override bool MoreSpecificThan(StateGraphType other) =>
		other is ICompilerReadOnlyList list && list.HoldsElementsOf(Array.Empty<T>());
}
