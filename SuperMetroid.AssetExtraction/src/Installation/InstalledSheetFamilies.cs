using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// The sheet families one installation composes from its components, gathered through the installation
/// before the picture store is written, each under its family's directory name.
/// </summary>
internal sealed partial class InstalledSheetFamilies : IStateGraphNode
{
	/// <summary>
	/// The families the picture store is written for, in their role order.
	/// </summary>
	private static readonly String[] WritingOrder = ["sprite-sheets", "room-block-sheets", "boss-body-sheets", "enemy-sheets"];

	/// <summary>
	/// Guards added, because Add and Every may be called from different threads.
	/// </summary>
	private readonly Lock gate = new();

	/// <summary>
	/// One entry per family the installation composed, keyed by its directory name.
	/// </summary>
	private readonly Dictionary<String, InstalledSheetFamily> added = new(StringComparer.Ordinal);

	/// <summary>
	/// Records a family one component produced, under its directory name.
	/// </summary>
	/// <param name="family">The family record to add.</param>
	/// <exception cref="ArgumentException"><paramref name="family"/> names a family the picture store does
	/// not write, or this family was already recorded.</exception>
	internal void Add(InstalledSheetFamily family)
	{
		Ensure.NotNull(family);

		var name = family.DirectoryName;
		// WritingOrder never changes, so the name is checked before the lock is taken.
		if (!WritingOrder.Contains(name, StringComparer.Ordinal))
		{
			throw new ArgumentException($"Directory {family.Directory} holds no sheet family the picture store writes.", nameof(family));
		}

		using var scope = gate.EnterScope();
		// A duplicate throws and leaves the first recorded family in place.
		if (!added.TryAdd(name, family))
		{
			throw new ArgumentException($"Sheet family {name} was composed twice in one installation.", nameof(family));
		}
	}

	/// <summary>
	/// Returns every family the installation composed, in its fixed role order.
	/// </summary>
	/// <returns>The families to write, in order.</returns>
	/// <exception cref="InvalidOperationException">A family of the writing order was not
	/// composed.</exception>
	internal IReadOnlyList<InstalledSheetFamily> Every()
	{
		using var scope = gate.EnterScope();
		// All four families must be present. Only the first missing one, in writing order, is
		// named.
		var missing = WritingOrder.FirstOrDefault(name => !added.ContainsKey(name));
		if (missing != null)
		{
			throw new InvalidOperationException($"Sheet family {missing} was not composed before the picture store was written.");
		}

		// The list is copied under the lock, so later Adds cannot change it. Its order comes from
		// WritingOrder, not from the order of adding.
		return [.. WritingOrder.Select(name => added[name])];
	}
}
