using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>An enemy graphics set together with its list's records.</summary>
internal sealed partial class RoomEnemyGraphicsSetMembers
{
	private readonly RoomEnemyGraphicsSetMember[] members;

	public RoomEnemyGraphicsSetMembers(RoomEnemyGraphicsSetDefinition set, params RoomEnemyGraphicsSetMember[] records)
	{
		// The array is kept as passed, not copied, so later changes by the caller show through
		// Records.
		members = Ensure.NotNull(records);
		Set = Ensure.NotNull(set);
	}

	/// <summary>The set the list belongs to.</summary>
	internal RoomEnemyGraphicsSetDefinition Set { get; }

	/// <summary>The list's records, in order.</summary>
	internal System.ReadOnlyMemory<RoomEnemyGraphicsSetMember> Records => members;
}
