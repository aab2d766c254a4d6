using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>
/// Every object reachable from the bound roots, indexed once by where it was first found, so that
/// a saved state can name a bound object by its path and find it again from that path. The walk
/// visits each reachable object once, rather than once per reference to it.
/// </summary>
internal sealed class BoundObjectGraph
{
	/// <summary>
	/// Root names may not contain the separator, so a path's first segment is always a root name.
	/// </summary>
	private const char StepSeparator = '/';
	private const string LazyValueStep = "=value";

	/// <summary>
	/// This cache is static and shared by every graph, so it is concurrent. It is keyed by field
	/// identity.
	/// </summary>
	private static readonly ConcurrentDictionary<StateGraphField, string> fieldSteps =
		new(ReferenceEqualityComparer.Instance);

	private readonly StateGraphTypes types;
	private readonly Dictionary<string, object> roots = new(StringComparer.Ordinal);
	/// <summary>
	/// Reference equality gives distinct objects their own paths even when they compare equal. Each
	/// entry keeps the first place its object was found.
	/// </summary>
	private readonly Dictionary<object, Origin> origins = new(ReferenceEqualityComparer.Instance);
	private readonly Dictionary<object, string> paths = new(ReferenceEqualityComparer.Instance);
	/// <summary>
	/// These lazy holders have not loaded yet. Refresh checks them again.
	/// </summary>
	private readonly List<object> unloaded = [];
	private readonly List<GrowingCollection> collections = [];
	/// <summary>
	/// This stops a collection from being watched twice when it is reached again.
	/// </summary>
	private readonly HashSet<object> trackedCollections = new(ReferenceEqualityComparer.Instance);
	/// <summary>
	/// Once a path is resolved, it keeps naming the same object.
	/// </summary>
	private readonly Dictionary<string, object> resolved = new(StringComparer.Ordinal);

	/// <summary>
	/// Roots given as a list are named by their index: "0", "1", and so on.
	/// </summary>
	internal BoundObjectGraph(IReadOnlyList<object> roots)
		: this(StateGraphTypes.Shared, Ensure.NotNull(roots, nameof(roots))
			.Select((root, index) => (index.ToString(CultureInfo.InvariantCulture), Ensure.NotNull(root, nameof(root))))
			.ToArray())
	{
	}

	internal BoundObjectGraph(StateGraphTypes types, IReadOnlyList<(string, object)> roots)
	{
		this.types = Ensure.NotNull(types, nameof(types));
		Add(roots);
	}

	/// <summary>Binds further named roots and indexes what they reach.</summary>
	internal void Add(IReadOnlyList<(string, object)> roots)
	{
		Ensure.NotNull(roots, nameof(roots));
		var pending = new Queue<object>();
		foreach (var (name, root) in roots)
		{
			if (name.Contains(StepSeparator, StringComparison.Ordinal)
				|| !this.roots.TryAdd(name, Ensure.NotNull(root, nameof(root))))
			{
				throw new ArgumentException($"Bound root name '{name}' is repeated or holds a step separator.",
					nameof(roots));
			}
			// A root already reached from an earlier root keeps its first origin and is not queued
			// again.
			if (origins.TryAdd(root, new Origin(null, name)))
			{
				pending.Enqueue(root);
			}
		}
		Index(pending);
	}

	/// <summary>Indexes what collections that grew and lazy values that loaded since the last walk now reach.</summary>
	internal void Refresh()
	{
		var pending = new Queue<object>();
		foreach (var collection in collections)
		{
			// A null version counts as unchanged.
			var version = collection.Type.Version(collection.Collection) ?? collection.Walked;
			if (version != collection.Walked)
			{
				collection.Walked = version;
				pending.Enqueue(collection.Collection);
			}
		}
		// The loop runs backwards so that RemoveAt does not skip the next holder.
		for (var index = unloaded.Count - 1; index >= 0; index--)
		{
			var holder = unloaded[index];
			var value = types.For(holder).LazyValue(holder, false);
			if (value is not null)
			{
				unloaded.RemoveAt(index);
				// Value-type lazy values get no origin and are not walked.
				if (!value.GetType().IsValueType && origins.TryAdd(value, new Origin(holder, LazyValueStep)))
				{
					pending.Enqueue(value);
				}
			}
		}
		Index(pending);
	}

	private void Index(Queue<object> pending)
	{
		var walker = new Walker(this, pending);
		while (pending.Count > 0)
		{
			var value = pending.Dequeue();
			// Strings, delegates and types can have paths, but their contents are never walked.
			if (value is string or Delegate or Type)
			{
				continue;
			}
			var type = TypeOf(value);
			if (type.IsLazy && type.LazyValue(value, false) is null)
			{
				unloaded.Add(value);
			}
			// A non-null version marks a collection that can grow. Refresh walks it again when the
			// version changes.
			if (type.Version(value) is { } version && trackedCollections.Add(value))
			{
				collections.Add(new GrowingCollection(value, type, version));
			}
			if (type.ReachesObjects)
			{
				walker.Visit(value, type, null);
			}
		}
	}

	private StateGraphType TypeOf(object value) =>
		types.Find(value) ?? throw new NotSupportedException("The bound content holds a "
			+ value.GetType().FullName + ", which no registration names, so a debugger state cannot name what it holds.");

	private void Reach(object child, Origin origin, Queue<object> pending)
	{
		// The first origin wins, so each object is queued once. Its path follows the first place
		// the breadth-first walk met it.
		if (origins.TryAdd(child, origin))
		{
			pending.Enqueue(child);
		}
	}

	/// <summary>The path a bound object is found under, when the walk reached it.</summary>
	internal bool TryGetPath(object value, [NotNullWhen(true)] out string? path)
	{
		if (!origins.TryGetValue(value, out var origin))
		{
			path = null;
			return false;
		}
		if (!paths.TryGetValue(value, out path))
		{
			// A path joins the parent's path and this object's step, for example
			// "0/Game.Room::Doors/#2". It is cached per object.
			path = origin.Parent is { } parent && TryGetPath(parent, out var parentPath)
				? parentPath + StepSeparator + origin.Named
				: origin.Named;
			paths.Add(value, path);
		}
		return true;
	}

	/// <summary>The bound object a path names.</summary>
	internal object Resolve(string path) => Resolved(Ensure.NotNull(path, nameof(path)), path);

	private object Resolved(string path, string named)
	{
		if (resolved.TryGetValue(path, out var known))
		{
			return known;
		}
		// The last separator splits the parent path from the final step. The parent is resolved
		// recursively and cached too.
		var separator = path.LastIndexOf(StepSeparator);
		object value;
		if (separator < 0)
		{
			if (!roots.TryGetValue(path, out var root))
			{
				throw new InvalidDataException($"Debugger state names bound root '{path}', which the host does not bind.");
			}
			value = root;
		}
		else
		{
			// named holds the full requested path, so the error shows the whole path rather than
			// only the failing prefix.
			value = Step(Resolved(path[..separator], named), path[(separator + 1)..])
				?? throw new InvalidDataException($"Debugger state names bound object '{named}', "
					+ "which the content bound now does not hold.");
		}
		resolved.Add(path, value);
		return value;
	}

	private object? Step(object current, string step)
	{
		var type = TypeOf(current);
		if (step == LazyValueStep && type.IsLazy)
		{
			return type.LazyValue(current, true);
		}
		// The first child whose step matches is taken.
		var finder = new StepFinder(step);
		type.Visit(current, finder);
		return finder.Found;
	}

	private static string FieldStep(StateGraphField field) =>
		fieldSteps.TryGetValue(field, out var step)
			? step
			: fieldSteps.GetOrAdd(field, named => named.DeclaringType + "::" + named.Name);

	private static string ElementStep(int index) => "#" + index.ToString(CultureInfo.InvariantCulture);

	/// <summary>A collection whose version is watched so that what it gains is walked too.</summary>
	private sealed class GrowingCollection(object collection, StateGraphType type, int walked)
	{
		internal object Collection { get; } = collection;

		internal StateGraphType Type { get; } = type;

		internal int Walked { get; set; } = walked;
	}

	/// <summary>What an object's path is joined out of: the object that holds it, and either the
	/// step it is held under (a field or a named step) or, when it is an element, the element's
	/// index.</summary>
	private readonly record struct Origin(object? Parent, object? Step, int Element = -1)
	{
		/// <summary>The segment the path gives it: <c>DeclaringType::Name</c> of a field, a named
		/// step, or <c>#</c> and the index of an element.</summary>
		internal string Named => Element >= 0 ? ElementStep(Element) : Step switch
		{
			StateGraphField @field => FieldStep(@field),
			string named => named,
			_ => throw new InvalidOperationException("A bound object's origin names no step."),
		};
	}

	/// <summary>
	/// The walker keeps the current parent and prefix while a struct's children are entered in
	/// place.
	/// </summary>
	private sealed class Walker(BoundObjectGraph graph, Queue<object> pending) : IStateGraphChildren
	{
		private readonly BoundObjectGraph graph = graph;
		private readonly Queue<object> pending = pending;
		private object? parent;
		private string? prefix;

		/// <summary>Walks one object's children. Without a prefix the object itself becomes the
		/// parent of what it holds; with one, the children are named relative to that prefix. The
		/// previous parent and prefix are restored afterwards.</summary>
		internal void Visit(object value, StateGraphType type, string? prefix)
		{
			// Restoring the parent and prefix keeps a nested struct visit from changing how later
			// siblings are named.
			var (savedParent, savedPrefix) = (parent, this.prefix);
			if (prefix is null)
			{
				parent = value;
			}
			this.prefix = prefix;
			type.Visit(value, this);
			(parent, this.prefix) = (savedParent, savedPrefix);
		}

		public void Child(StateGraphField field, object? value)
		{
			if (value is null)
			{
				return;
			}
			// Inside a struct, the step joins the prefix, so the origin names a segment containing
			// separators. Resolve still steps through it one part at a time.
			Held(value, prefix is null ? null : prefix + FieldStep(field), field, -1);
		}

		public void Element(int index, object? value)
		{
			if (value is null)
			{
				return;
			}
			Held(value, prefix is null ? null : prefix + ElementStep(index), null, index);
		}

		public void Part(string step, object? value)
		{
			if (value is not null)
			{
				Held(value, prefix is null ? step : prefix + step, null, -1);
			}
		}

		/// <summary>
		/// Records where a reference was first found. A value that may hold objects is entered in
		/// place, its own children named under its step; primitives, enums and values that hold no
		/// objects are skipped.
		/// </summary>
		private void Held(object value, string? whole, StateGraphField? field, int element)
		{
			var type = value.GetType();
			Origin origin;
			if (type.IsValueType)
			{
				var declared = graph.types.Registered(type);
				// && binds tighter than ||. Registered structs that hold no objects are skipped,
				// and so are all primitives and enums.
				if (declared is not null && !declared.ReachesObjects || type.IsPrimitive || type.IsEnum)
				{
					return;
				}
				// An unregistered struct is looked up by value, and TypeOf throws when nothing
				// names it.
				var structure = declared ?? graph.TypeOf(value);
				if (!structure.ReachesObjects)
				{
					return;
				}
				// Structs get no origin of their own. Their children are named under the struct's
				// step plus a separator, for example "Game.Samus::Pose/".
				var owner = whole ?? (field is not null ? FieldStep(field) : ElementStep(element));
				Visit(value, structure, owner + StepSeparator);
				return;
			}
			origin = whole is not null ? new Origin(parent, whole) : field is not null ? new Origin(parent, field) : new Origin(parent, null, element);
			graph.Reach(value, origin, pending);
		}
	}

	/// <summary>Finds the one value a step names among an object's children.</summary>
	private sealed class StepFinder(string step) : IStateGraphChildren
	{
		private readonly string step = step;

		internal object? Found { get; private set; }

		public void Child(StateGraphField field, object? value)
		{
			if (Found is null && FieldStep(field) == step)
			{
				Found = value;
			}
		}

		public void Element(int index, object? value)
		{
			if (Found is null && ElementStep(index) == step)
			{
				Found = value;
			}
		}

		public void Part(string named, object? value)
		{
			if (Found is null && named == step)
			{
				Found = value;
			}
		}
	}
}
