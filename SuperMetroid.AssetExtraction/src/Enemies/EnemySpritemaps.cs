/*
 * Resolves an enemy frame to its spritemap parts in two steps: a frame-to-display-frame
 * dictionary, then a display-frame-to-parts dictionary. The catalog keeps both dictionaries in an
 * EnemySpritemapSelection record and forwards TryGetDisplay to the static EnemySpritemaps lookup,
 * which hands back a shared empty collection on a miss. Parts are exposed as read-only lists;
 * StoredParts wraps an array without copying it. Each type also describes itself to a state graph
 * registry with a writer, a visitor and a reader-backed constructor, and the fields must be read
 * back in the order they were written.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Represents the generated spritemap catalog.
/// </summary>
/// <param name="frames">The frame collections keyed by enemy frame identifier.</param>
/// <param name="displayFrames">The display-to-displayed frame identifier mapping.</param>
public sealed partial class EnemySpritemapCatalog : IStateGraphNode
{
	/// <summary>
	/// Attempts to get the display collection for a frame.
	/// </summary>
	/// <param name="frame">The frame identifier.</param>
	/// <param name="parts">The resolved parts.</param>
	/// <returns><see langword="true"/> when the frame exists; otherwise, <see langword="false"/>.</returns>
	public bool TryGetDisplay(EnemyFrameId frame, out EnemySpritemapParts parts)
	{
		// Forwards to the static lookup so the two-step resolution is kept in one place; parts is
		// never null on return, because a miss yields EnemySpritemapParts.Empty.
		return EnemySpritemaps.TryGetDisplay(this, frame, out parts);
	}

	/// <summary>
	/// Restore constructor, reached through the reader lambda in __StateRegister. It reports the
	/// new instance to the reader before reading anything, then reads fields in the same order
	/// __StateWriteOwn writes them.
	/// </summary>
	[SetsRequiredMembers]
	private EnemySpritemapCatalog(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		__reader.Created(this);
		// The count of one and the "selection" field descriptor must match the writer side
		// exactly, or the read falls out of step with the stream.
		__reader.Fields(1);
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog_0);
		selection = __reader.Read<EnemySpritemapSelection>();
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
	/// <summary>
	/// The catalog has no constructor-argument fields, so its restore order is just its own fields,
	/// unlike StoredParts and EnemySpritemapSelection.
	/// </summary>
	void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog(IStateGraphWriter __writer) => __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog(__writer);
	void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog_0);
		__writer.Write(selection);
	}

	/// <summary>
	/// Exposes selection as the catalog's single child, so visiting the graph reaches both
	/// dictionaries through it.
	/// </summary>
	void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog_0, selection);
	}

	void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog(__visitor);

	/// <summary>
	/// Registration stops early when Begin returns false. Otherwise it registers the node's name,
	/// writer, reader factory and visitor.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(EnemySpritemapCatalog)))
		{
			return;
		}

		// The reader factory calls the private restore constructor and passes a default
		// StateGraphRestore.
		__registry.Node<EnemySpritemapCatalog>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapCatalog"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog(__writer), __reader => new EnemySpritemapCatalog(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog(__visitor), null);
	}

	/// <summary>
	/// Holds both lookup dictionaries. readonly only fixes the reference: the dictionaries passed
	/// in are stored as references, so any other holder of them can still change what lookups
	/// return.
	/// </summary>
	internal readonly EnemySpritemapSelection selection;
	/// <summary>
	/// Build-time constructor. It stores the given dictionaries as they are, and each key of
	/// displayFrames should point at a key present in frames for lookups to succeed.
	/// </summary>
	internal EnemySpritemapCatalog(Dictionary<EnemyFrameId, EnemySpritemapParts> frames, Dictionary<EnemyFrameId, EnemyFrameId> displayFrames)
	{
		selection = new(frames, displayFrames);
	}

	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapCatalog_0 = new("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapCatalog", "selection");
}

/// <summary>
/// Represents a read-only collection of parts for one display.
/// </summary>
public abstract partial class EnemySpritemapParts : IReadOnlyList<SpritePart>, IStateGraphNode
{
	/// <summary>
	/// Gets the part count.
	/// </summary>
	public abstract int Count { get; }

	/// <summary>
	/// Gets the part at an index.
	/// </summary>
	/// <param name="index">The zero-based index.</param>
	/// <returns>The part.</returns>
	public abstract SpritePart this[int index] { get; }

	/// <summary>
	/// private protected limits subclasses to derived types in this assembly.
	/// </summary>
	private protected EnemySpritemapParts()
	{
	}

	/// <summary>
	/// Gets an enumerator for the parts.
	/// </summary>
	/// <returns>The enumerator.</returns>
	public IEnumerator<SpritePart> GetEnumerator()
	{
		// Re-reads Count on every step and goes through the abstract indexer, so enumeration
		// follows whatever the subclass reports.
		for (int index = 0; index < Count; index++)
		{
			yield return this[index];
		}
	}

	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

	/// <summary>
	/// The array becomes the collection's storage without a copy; the caller must not change it
	/// afterwards, since changes would show through Count and the indexer.
	/// </summary>
	internal static EnemySpritemapParts FromOwnedArray(SpritePart[] parts)
	{
		return new StoredParts(parts);
	}

	private sealed partial class StoredParts : EnemySpritemapParts, IStateGraphNode
	{
		private SpritePart[] parts;

		public StoredParts(SpritePart[] parts)
		{
			this.parts = parts;
		}

		/// <summary>
		/// Count is the array length, so a zero-length array gives an empty collection.
		/// </summary>
		public override int Count => parts.Length;

		/// <summary>
		/// An index outside 0..Count-1 throws IndexOutOfRangeException from the array access.
		/// </summary>
		public override SpritePart this[int index] => parts[index];

		/// <summary>
		/// Writes the constructor argument "(parts)" first, then this class's own fields (none),
		/// then the base class's fields (none). The reader must consume them in this order.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts_0);
			__writer.Write(parts);
			__StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts(__writer);
			__StateWriteOwnAll_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(__writer);
		}

		private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts(IStateGraphWriter __writer) => __writer.Fields(0);

		private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts(IStateGraphVisitor __visitor)
		{
			__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts_0, parts);
		}

		/// <summary>
		/// Visits base-class children first (none), then the parts array.
		/// </summary>
		private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts(IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(__visitor);
			__StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts(__visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(StoredParts)))
			{
				return;
			}

			// Besides the node itself, registers the SpritePart array shape so the parts field can
			// be written and read.
			__registry.Node<StoredParts>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapParts+StoredParts"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts(__writer), __reader => new StoredParts(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts(__visitor), null);
			__registry.Array<SpritePart>();
		}

		private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts_0 = new("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapParts+StoredParts", "parts");
		/// <summary>
		/// The parenthesised name marks the constructor-argument entry and keeps it apart from the
		/// "parts" field descriptor above.
		/// </summary>
		private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts_StoredParts_0 = new("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapParts+StoredParts", "(parts)");
	}

	/// <summary>
	/// A shared zero-length collection: Count is 0 and enumeration yields nothing. TryGetDisplay
	/// returns it on every miss.
	/// </summary>
	internal static EnemySpritemapParts Empty { get; } = new StoredParts([]);

	/// <summary>
	/// Base restore constructor: reports the instance and reads a field count of zero, since the
	/// abstract base stores no state.
	/// </summary>
	[SetsRequiredMembers]
	protected EnemySpritemapParts(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		__reader.Created(this);
		__reader.Fields(0);
	}

	protected void __StateRestoreOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(IStateGraphReader __reader)
	{
		__reader.Fields(0);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
	protected void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(IStateGraphWriter __writer) => __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(__writer);
	protected void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(IStateGraphWriter __writer) => __writer.Fields(0);
	protected void __StateWriteOwnAll_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(IStateGraphWriter __writer) => __writer.Fields(0);
	protected void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(IStateGraphVisitor __visitor)
	{
	}

	protected void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapParts(__visitor);

	/// <summary>
	/// The abstract base is registered by name only, with no node factory, and then registers its
	/// nested StoredParts subclass.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(EnemySpritemapParts)))
		{
			return;
		}

		__registry.Name(typeof(EnemySpritemapParts), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapParts"));
		StoredParts.__StateRegister(__registry);
	}
}

/// <summary>
/// Provides spritemap display lookups.
/// </summary>
internal static partial class EnemySpritemaps
{
	/// <summary>
	/// Attempts to get the display collection for a frame.
	/// </summary>
	/// <param name="catalog">The catalog.</param>
	/// <param name="frame">The frame identifier.</param>
	/// <param name="parts">The resolved parts.</param>
	/// <returns><see langword="true"/> when the frame exists; otherwise, <see langword="false"/>.</returns>
	internal static bool TryGetDisplay(EnemySpritemapCatalog catalog, EnemyFrameId frame, out EnemySpritemapParts parts)
	{
		// Two lookups chained: frame to display frame through DisplayFrames, then display frame to
		// parts through Frames. Example: if DisplayFrames maps A to B and Frames has B, then A
		// resolves to B's parts. If A is missing from DisplayFrames, or B is missing from Frames,
		// the result is false, even when Frames has an entry for A itself. A frame that shows
		// itself needs an A-to-A entry.
		if (catalog.selection.DisplayFrames.TryGetValue(frame, out EnemyFrameId displayFrame) && catalog.selection.Frames.TryGetValue(displayFrame, out EnemySpritemapParts? spritemap))
		{
			parts = spritemap;
			return true;
		}

		// A miss returns the shared empty collection rather than null, so callers can enumerate
		// the result without a check.
		parts = EnemySpritemapParts.Empty;
		return false;
	}

	/// <summary>
	/// This static class holds no state, so only its name is registered.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(EnemySpritemaps)))
		{
			return;
		}

		__registry.Name(typeof(EnemySpritemaps), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySpritemaps"));
	}
}

/// <summary>
/// Represents a selected generated spritemap catalog before assignment to final read-only references.
/// </summary>
/// <param name="Frames">The frame collections keyed by enemy frame identifier.</param>
/// <param name="DisplayFrames">The display-to-displayed frame identifier mapping.</param>
internal sealed partial record EnemySpritemapSelection(Dictionary<EnemyFrameId, EnemySpritemapParts> Frames, Dictionary<EnemyFrameId, EnemyFrameId> DisplayFrames) : IStateGraphNode
{
	/// <summary>
	/// Writes both dictionaries twice: first as the constructor arguments "(Frames)" and
	/// "(DisplayFrames)", then again as own fields by way of __StateWriteOwn. This order, two
	/// argument fields followed by two own fields, is what the reader has to follow.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_0);
		__writer.Write(Frames);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_1);
		__writer.Write(DisplayFrames);
		__StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_0);
		__writer.Write(Frames);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_1);
		__writer.Write(DisplayFrames);
	}

	/// <summary>
	/// Visits Frames before DisplayFrames, matching the order of the written fields.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_0, Frames);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_1, DisplayFrames);
	}

	private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection(__visitor);

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

	/// <summary>
	/// Registration stops early when Begin returns false.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(EnemySpritemapSelection)))
		{
			return;
		}

		__registry.Node<EnemySpritemapSelection>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapSelection"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection(__writer), __reader => new EnemySpritemapSelection(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection(__visitor), null);
		// Registers the key enum and both dictionary shapes, so the record's two properties can be
		// written and read.
		__registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
		__registry.Dictionary<EnemyFrameId, EnemySpritemapParts>();
		__registry.Dictionary<EnemyFrameId, EnemyFrameId>();
	}

	/// <summary>
	/// Descriptors for the own-field entries; the parenthesised descriptors below name the
	/// constructor-argument entries for the same two properties.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_0 = new("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapSelection", "Frames");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_1 = new("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapSelection", "DisplayFrames");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_0 = new("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapSelection", "(Frames)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpritemapSelection_1 = new("SuperMetroid.AssetExtraction.Enemies.EnemySpritemapSelection", "(DisplayFrames)");
}
