/*
 * Holds one enemy with its position, a radius and a solid flag for room-level collision, and
 * describes this value to the state graph so it can be written, rebuilt and traversed.
 * Registration records a writer, a reader-based constructor and a visitor for the type, then
 * registers the position and extent types it holds. Writing emits the four values twice, first
 * under constructor-argument field names and then under plain field names. Only the enemy
 * reference is reported to visitors.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.LevelData;

public readonly partial record struct SolidEnemyCollisionBody(ISolidEnemy Enemy, Position16<RoomPixels> Position, Extent16<RoomPixels> Radius, bool Solid) : IStateGraphNode
{
	/// <summary>
	/// Forwards to the static registration, so the registry can be reached from an instance or from
	/// the type.
	/// </summary>
	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// Stops when Begin returns false, so registering the same type again, including through
		// nested registrations, does no further work.
		if (!__registry.Begin(typeof(SolidEnemyCollisionBody))) return;
		__registry.Node<SolidEnemyCollisionBody>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody(__writer), __reader => new SolidEnemyCollisionBody(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody(__visitor));
		// Position and Radius are written with WriteValue, so their types are registered here too;
		// Enemy is an interface and is not registered.
		Position16<RoomPixels>.__StateRegister(__registry);
		Extent16<RoomPixels>.__StateRegister(__registry);
	}

	/// <summary>
	/// The "(Name)" descriptors label values written as constructor arguments, while the plain-name
	/// descriptors below label the same values written as fields.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody", "(Enemy)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_1 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody", "(Position)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_2 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody", "(Radius)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_3 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody", "(Solid)");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody", "Enemy");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_1 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody", "Position");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_2 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody", "Radius");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_3 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody", "Solid");
	/// <summary>
	/// Writes Enemy, Position, Radius and Solid in constructor order after a count of 4, then calls
	/// the own-field writer, which writes all four again after its own count.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody(IStateGraphWriter __writer)
	{
		__writer.Fields(4);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_0);
		// Enemy goes through Write as a graph reference, the two spatial values through WriteValue
		// and Solid through WriteScalar.
		__writer.Write(Enemy);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_1);
		__writer.WriteValue(Position);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_2);
		__writer.WriteValue(Radius);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_3);
		__writer.WriteScalar(Solid);
		__StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody(IStateGraphWriter __writer)
	{
		__writer.Fields(4);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_0);
		__writer.Write(Enemy);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_1);
		__writer.WriteValue(Position);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_2);
		__writer.WriteValue(Radius);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_3);
		__writer.WriteScalar(Solid);
	}

	/// <summary>
	/// Only Enemy is reported as a child, because Position, Radius and Solid are written inline as
	/// values or scalars and hold no reference for a visitor to follow.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody_0, Enemy);
	}

	/// <summary>
	/// A struct has no base level, so visiting only runs the own-field visit.
	/// </summary>
	private void __StateVisit_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionBody(__visitor);
	}
}
