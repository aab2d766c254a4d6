/*
 * Lets the state graph save compiler-generated read-only lists of T. Write copies the list into a
 * T[] and hands it to the registered ArrayStateType<T>, so the list is saved under the array
 * type's name and comes back as an array. Read throws because no payload is ever stored under the
 * list type itself. Visit reports each element with its index, and HoldsElementsOf lets a probe
 * compare element types.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>
/// The compiler-generated <c>&lt;&gt;z__</c> read-only lists of one element type, written as
/// arrays of that type and visited element by element.
/// </summary>
internal sealed class CompilerReadOnlyListStateType<T> : StateGraphType, ICompilerReadOnlyList
{
	public CompilerReadOnlyListStateType(StateGraphTypes types) : base(typeof(IReadOnlyList<T>), types)
	{
	}

	/// <summary>
	/// Uses the array's name to match the payload that Write emits.
	/// </summary>
	protected override string Named() => Types.NameOf(typeof(T[]));

	internal override void Write(GraphWriter writer, object value)
	{
		// Writing depends on arrays of T being registered as ArrayStateType<T>; without that the
		// list cannot be saved.
		if (Types.Registered(typeof(T[])) is not ArrayStateType<T> asArray)
		{
			throw new NotSupportedException("Debugger state cannot hold a read-only list of "
				+ typeof(T).FullName + ": arrays of it are not registered.");
		}
		asArray.WriteArray(writer, ((IReadOnlyList<T>)value).ToArray());
	}

	internal override object Read(GraphReader reader, int referenceId, PayloadKind kind) =>
		throw new InvalidOperationException(
			"A state names a compiler-made read-only list as the array it holds.");

	internal override void Visit(object value, IStateGraphChildren children)
	{
		var list = (IReadOnlyList<T>)value;
		for (var index = 0; index < list.Count; index++)
		{
			children.Element(index, list[index]);
		}
	}

	public bool HoldsElementsOf(object array) => array is IReadOnlyList<T>;
}
