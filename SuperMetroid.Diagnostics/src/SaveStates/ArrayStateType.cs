/*
 * Saves and restores arrays of one element type in the debugger state graph. WriteArray and Read
 * pick one of three payload forms. Raw bytes are used for the fixed primitive set and RgbaPixel. A
 * packed form is used when the element type's node has a packed schema. Otherwise elements are
 * written one by one. Read chooses its branch from the payload kind in the stream, so a saved form
 * must match what this element type supports. WritePacked and ReadPacked take spans and are
 * static, so the packed form can be used outside an array payload.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>
/// Arrays of one element type. Arrays of primitive elements are written as their raw bytes,
/// arrays whose elements pack are written packed, and all others element by element.
/// </summary>
internal sealed class ArrayStateType<T>(StateGraphTypes types) : StateGraphType(typeof(T[]), types)
{
	/// <summary>Whether the elements are written as their raw bytes.</summary>
	private static readonly bool Raw = typeof(T) == typeof(bool) || typeof(T) == typeof(byte)
		|| typeof(T) == typeof(sbyte) || typeof(T) == typeof(short) || typeof(T) == typeof(ushort)
		|| typeof(T) == typeof(int) || typeof(T) == typeof(uint) || typeof(T) == typeof(long)
		|| typeof(T) == typeof(ulong) || typeof(T) == typeof(char) || typeof(T) == typeof(float)
		|| typeof(T) == typeof(double) || typeof(T) == typeof(RgbaPixel);

	/// <summary>Whether the elements are non-nullable value types that are not written raw.</summary>
	private static readonly bool StructElements = typeof(T).IsValueType && !Raw
		&& Nullable.GetUnderlyingType(typeof(T)) is null;

	/// <summary>
	/// True for reference types and for structs that hold references, so arrays of plain values
	/// such as int[] report no reachable objects.
	/// </summary>
	internal override bool ReachesObjects => RuntimeHelpers.IsReferenceOrContainsReferences<T>();

	protected override string Named() => Types.NameOf(typeof(T)) + "[]";

	internal override void Write(GraphWriter writer, object value)
	{
		WriteArray(writer, (T[])value);
	}

	/// <summary>
	/// Writes the array as raw bytes, packed (<see cref="WritePacked" />) or element by element.
	/// </summary>
	internal void WriteArray(GraphWriter writer, T[] array)
	{
		if (Raw)
		{
			// Raw layout is element count, then byte count, then the array's in-memory bytes; for
			// an int[3] that is 3, 12 and then 12 bytes.
			writer.Kind(PayloadKind.PrimitiveArray);
			writer.Output.Write(array.Length);
			var bytes = Bytes(array);
			writer.Output.Write(bytes.Length);
			writer.Output.Write(bytes);
		}
		else if (PackedNode(Types) is not null)
		{
			// Chosen only for value-type elements whose node declares a packed schema.
			WritePacked(writer, array);
		}
		else
		{
			writer.Kind(PayloadKind.Array);
			writer.Output.Write(array.Length);
			foreach (var element in array)
			{
				writer.WriteElement(element);
			}
		}
	}

	/// <summary>
	/// The node the array packs through, when its elements are value types with a packed schema.
	/// </summary>
	internal static NodeStateType<T>? PackedNode(StateGraphTypes types) =>
		typeof(T).IsValueType && types.NodeOf<T>() is { PackedSchema: not null } node ? node : null;

	/// <summary>
	/// Writes the elements packed: the schema, the enum tables and objects they name, and then the
	/// length-prefixed packed bytes.
	/// </summary>
	internal static void WritePacked(GraphWriter writer, ReadOnlySpan<T> elements)
	{
		// Checked again here because callers can reach this static method without going through
		// WriteArray.
		var node = PackedNode(writer.Types) ?? throw new InvalidOperationException(
			$"{typeof(T)} elements do not pack.");
		writer.Kind(PayloadKind.PackedArray);
		writer.Output.Write(elements.Length);
		writer.WriteName(node.PackedSchema!);
		var enumTables = new PackedEnumTables(writer.Types);
		var objects = new PackedObjects();
		// Elements are packed into a buffer first because the enum tables and objects they collect
		// must be written before the body, and they are complete only after every element is
		// packed.
		using (var buffer = new MemoryStream())
		{
			using (var body = new BinaryWriter(buffer, System.Text.Encoding.UTF8, leaveOpen: true))
			{
				var inner = new PackedWriter(body, writer.Types, enumTables, objects);
				foreach (var element in elements)
				{
					node.WriteTyped(inner, element);
				}
			}
			enumTables.Write(writer);
			objects.Write(writer);
			// The checked cast throws rather than writing a wrong length for a body over
			// int.MaxValue bytes; only the first Length bytes of GetBuffer are written, since the
			// buffer can be larger than the data.
			writer.Output.Write(checked((int)buffer.Length));
			writer.Output.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
		}
	}

	internal static void ReadPacked(GraphReader reader, NodeStateType<T> node, string name, Span<T> elements)
	{
		var schema = reader.ReadName();
		// The state's schema name must equal this node's, otherwise the packed bytes would be
		// decoded with the wrong layout.
		if (schema != node.PackedSchema)
		{
			throw new InvalidDataException($"Unsupported debugger state version: the state packs {name} as {schema}; "
				+ $"this build packs it as {node.PackedSchema}.");
		}
		var enumTables = PackedEnumTables.Read(reader);
		var objects = PackedObjects.Read(reader);
		var count = reader.ReadLength("packed element byte");
		var body = reader.Input.ReadBytes(count);
		// ReadBytes returns fewer bytes at the end of the stream instead of throwing, so a short
		// result means a truncated state.
		if (body.Length != count)
		{
			throw new EndOfStreamException($"Debugger state ended inside the packed elements of {name}.");
		}
		using var stream = new MemoryStream(body, writable: false);
		using var packed = new BinaryReader(stream, System.Text.Encoding.UTF8);
		var inner = new PackedReader(packed, reader.Types, enumTables, objects);
		for (var index = 0; index < elements.Length; index++)
		{
			elements[index] = node.Create(inner);
		}
		// Catches elements that read fewer bytes than were saved, which would leave the rest of
		// the body unread.
		if (packed.BaseStream.Position != count)
		{
			throw new InvalidDataException($"The packed elements of the saved {name} "
				+ $"hold {count} bytes; its {elements.Length} elements read {packed.BaseStream.Position}.");
		}
	}

	internal override object? Read(GraphReader reader, int referenceId, PayloadKind kind)
	{
		// The array is registered under its reference id before any element is read.
		var array = new T[reader.ReadLength("array")];
		reader.Register(referenceId, array);
		if (kind is PayloadKind.PrimitiveArray && Raw)
		{
			var target = Bytes(array);
			var declared = reader.ReadLength("array byte");
			// For an int[3] the stream must declare 12 bytes; any other count means the saved
			// layout differs.
			if (declared != target.Length)
			{
				throw new InvalidDataException($"{Name} declares {declared} "
					+ $"bytes where this build stores {target.Length}.");
			}
			reader.Input.BaseStream.ReadExactly(target);
		}
		else if (kind is PayloadKind.PackedArray && PackedNode(Types) is { } node)
		{
			ReadPacked(reader, node, Name, array);
		}
		else if (kind is not PayloadKind.Array)
		{
			throw UnexpectedKind(kind);
		}
		else if (StructElements)
		{
			reader.InStructElementsDo(() => ReadElements(reader, array));
		}
		else
		{
			ReadElements(reader, array);
		}
		return array;
	}

	private static void ReadElements(GraphReader reader, T[] array)
	{
		for (var index = 0; index < array.Length; index++)
		{
			// The loop bounds keep the index inside the array, so the unchecked element reference
			// stays valid.
			Unsafe.Add(ref MemoryMarshal.GetArrayDataReference(array), index) = reader.ReadElement<T>();
		}
	}

	internal override void Visit(object value, IStateGraphChildren children)
	{
		// Arrays of plain values have no children to report.
		if (!RuntimeHelpers.IsReferenceOrContainsReferences<T>())
		{
			return;
		}
		var array = (T[])value;
		for (var index = 0; index < array.Length; index++)
		{
			children.Element(index, array[index]);
		}
	}

	/// <summary>
	/// The span aliases the array's memory, so reading into it fills the array; the checked
	/// multiplication throws instead of wrapping for very large arrays.
	/// </summary>
	private static Span<byte> Bytes(T[] array) => MemoryMarshal.CreateSpan(
		ref Unsafe.As<T, byte>(ref MemoryMarshal.GetArrayDataReference(array)),
		checked(array.Length * Unsafe.SizeOf<T>()));
}
