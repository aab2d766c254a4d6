namespace SuperMetroid.Core.Compatibility;

using SuperMetroid.Core.Spatial;

using System.Collections.Immutable;
using System.Runtime.InteropServices;

/// <summary>
/// The hand-overs the room main parks for the routines of other rooms – giant Samus's heights, the causing shot's speed above the shootable limit, the bytes of the enemy projectiles.
/// </summary>
/// <remarks><para>
/// Every hole is of the one place kind: the room object slot. But the frame-event handlers read at least two places above the room's own fifteen – the runner's fifteen (16 to 30), with the second enemy projectile slot's names of the same cells (three and four). So the places are the nameless <c>$0D00,Y</c>-kind, not <see cref="RoomObjectPlaces"/> – the real-door main's, which handles every place the room object slot has.
/// </para><para>
/// The shot, delivered for the horizontal position only: <c>$1C14</c> refines it with the vertical – for bottom openings they swap, for the elevators, for escape rooms. The bottom-opening refinements live in <see cref="Main.InBottomOpening"/>; the elevator's is a convergence seam (<c>E7F3</c>).
/// </para><para>
/// <see cref="RoomMainHandOvers"/>' fourth hand-over is the random tower's pair of <c>$ED21</c> flags (see <c>ED10</c>). The surviving enemy projectile's rule – which case decided whether it carries over – is unconverged, <c>unverified 0e10</c>: this leaves what it is told.
/// </para></remarks>
public sealed partial class RoomHandOver : IStateGraphNode
	{
	/// <summary>
	/// Both start empty, and the accessors read empty as "nothing held" for every place.
	/// </summary>
	private ImmutableArray<PixelFraction> _shotHorizontalFractions = ImmutableArray<PixelFraction>.Empty;
	private ImmutableArray<EnemyProjectileHandOver> _enemyProjectiles = ImmutableArray<EnemyProjectileHandOver>.Empty;

	/// <summary>Leaves what it is told.</summary>
	public void LeaveShots(IEnumerable<PixelFraction> horizontalFractions) {
		// ToArray copies the sequence, so later changes to the caller's collection do not reach
		// what is held. AsImmutableArray then wraps that array without copying it again. An empty
		// sequence returns to the "nothing held" state.
		_shotHorizontalFractions = ImmutableCollectionsMarshal.AsImmutableArray(Ensure.NotNull(horizontalFractions, nameof(horizontalFractions)).ToArray());
	}
	/// <summary>The place's fraction, <see cref="PixelFraction.None"/> where nothing is held.</summary>
	public PixelFraction ShotHorizontalFraction(int place) {
		// Any place is answered only while nothing is held. Once something is held, place must lie
		// within the count last left, or the indexer throws.
		return _shotHorizontalFractions.IsEmpty ? PixelFraction.None : _shotHorizontalFractions[place];
	}
	/// <summary>Leaves what it is told.</summary>
	public void LeaveEnemyProjectiles(IEnumerable<EnemyProjectileHandOver> places) {
		// Same copy and wrap as the shots. Only this field keeps the array, so nothing changes it
		// from outside.
		_enemyProjectiles = ImmutableCollectionsMarshal.AsImmutableArray(Ensure.NotNull(places, nameof(places)).ToArray());
	}
	/// <summary>The place's hand-over, <c>Y</c> and <see cref="EnemyProjectileHandOver.Flag"/>, default where nothing is held.</summary>
	public EnemyProjectileHandOver EnemyProjectile(int place) {
		// As with the shots, default comes back only while nothing is held. Otherwise place must
		// be within the count last left.
		return _enemyProjectiles.IsEmpty ? default : _enemyProjectiles[place];
	}

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_RoomHandOver(IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_RoomHandOver(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_RoomHandOver(IStateGraphWriter __writer) {
        const int __fieldCount = 2;
        // The count and order must match the restoring constructor, which reads the same two
        // fields in the same order.
        __writer.Fields(__fieldCount);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_RoomHandOver_0);
        __writer.WriteValue(_shotHorizontalFractions);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_RoomHandOver_1);
        __writer.WriteValue(_enemyProjectiles);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_RoomHandOver(IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_RoomHandOver_0, _shotHorizontalFractions);
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_RoomHandOver_1, _enemyProjectiles);
    }
    private void __StateVisit_SuperMetroid_Core_Compatibility_RoomHandOver(IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_RoomHandOver(__visitor);
    }
    public RoomHandOver() {
    }
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomHandOver(IStateGraphReader __reader, StateGraphRestore __restore) {
        // The instance is reported as created before any of its fields are read.
        __reader.Created(this);
        const int __fieldCount = 2;
        __reader.Fields(__fieldCount);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_RoomHandOver_0);
        _shotHorizontalFractions = __reader.Read<ImmutableArray<PixelFraction>>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_RoomHandOver_1);
        _enemyProjectiles = __reader.Read<ImmutableArray<EnemyProjectileHandOver>>();
    }
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if(!__registry.Begin(typeof(RoomHandOver))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.RoomHandOver"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_RoomHandOver(__writer), __reader => new RoomHandOver(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_RoomHandOver(__visitor), null);
        // The element types of both arrays are registered alongside the node.
        __registry.ImmutableArray<PixelFraction>();
        __registry.ImmutableArray<EnemyProjectileHandOver>();
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_RoomHandOver_0 = new StateGraphField("SuperMetroid.Core.Compatibility.RoomHandOver", "_shotHorizontalFractions");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_RoomHandOver_1 = new StateGraphField("SuperMetroid.Core.Compatibility.RoomHandOver", "_enemyProjectiles");
}
