/*
 * Models a closed choice between holding fire and firing from one wall cannon; the private
 * constructor limits subtypes to the nested records.
 */
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Draygon;

internal abstract partial record DraygonTurretTurn
{
	private DraygonTurretTurn()
	{
	}

	internal static DraygonTurretTurn HoldsFire { get; } = new Holding();
	internal sealed partial record FiresFrom(DraygonWallCannon Cannon) : DraygonTurretTurn;
	private sealed partial record Holding : DraygonTurretTurn;
}
