/*
 * Represents the result of a solid-enemy collision query: Collision carries the enemy that was met
 * and a gap, and NoCollision carries a requested distance. Callers read the shared Collided,
 * Distance, Enemy and WasTouching members instead of testing the subtype. For example,
 * Collision(met, 0) reports touching with distance 0, while NoCollision(8) reports distance 8 and
 * a null enemy. The abstract base registers only a name with the state graph and then registers
 * both subtypes. Each subtype writes its constructor arguments, then its own fields, then an empty
 * base field group, in that order.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Rooms.LevelData;

public abstract partial record SolidEnemyCollisionResult : IStateGraphNode
{
	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// Returns early when Begin reports the type as already begun, so repeat registration does
		// nothing.
		if (!__registry.Begin(typeof(SolidEnemyCollisionResult))) return;
		// The base is abstract and cannot be built from a reader on its own, so it gets only a
		// name; the subtypes registered next supply the writer, reader and visitor.
		__registry.Name(typeof(SolidEnemyCollisionResult), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult"));
		Collision.__StateRegister(__registry);
		NoCollision.__StateRegister(__registry);
	}

	public sealed partial record Collision(ISolidEnemy Met, int Gap) : SolidEnemyCollisionResult, IStateGraphNode
	{
		/// <summary>
		/// Distance reports the gap, not a requested distance; a gap of 0 also makes WasTouching
		/// true.
		/// </summary>
		public override int Distance => Gap;

		public override ISolidEnemy Enemy => Met;

		/// <summary>
		/// Touching means a gap of exactly 0. Collision(met, 3) has Collided true but WasTouching
		/// false and Distance 3.
		/// </summary>
		public override bool WasTouching => Gap == 0;

		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult+Collision", "(Met)");
		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision_1 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult+Collision", "(Gap)");
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult+Collision", "Met");
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision_1 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult+Collision", "Gap");
		/// <summary>
		/// Writes Met and Gap as constructor arguments after a count of 2, then again as own
		/// fields, then the base level's empty group.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision(IStateGraphWriter __writer)
		{
			__writer.Fields(2);
			__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision_0);
			__writer.Write(Met);
			__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision_1);
			__writer.WriteScalar(Gap);
			__StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision(__writer);
			// The base has no fields, so this only writes a zero field count for the base level.
			__StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(__writer);
		}

		private void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision(IStateGraphWriter __writer)
		{
			__writer.Fields(2);
			__writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision_0);
			__writer.Write(Met);
			__writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision_1);
			__writer.WriteScalar(Gap);
		}

		private void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision(IStateGraphVisitor __visitor)
		{
			__visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision_0, Met);
		}

		/// <summary>
		/// Visits the base level first, which reports nothing, and then Met, the only reference
		/// this record holds.
		/// </summary>
		private void __StateVisit_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision(IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision(__visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
		/// <summary>
		/// new hides the base's static method of the same name; the base registration calls this
		/// one explicitly.
		/// </summary>
		internal static new void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(SolidEnemyCollisionResult.Collision))) return;
			__registry.Node<SolidEnemyCollisionResult.Collision>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult+Collision"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision(__writer), __reader => new SolidEnemyCollisionResult.Collision(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_Collision(__visitor));
		}
	}

	public sealed partial record NoCollision(int RequestedDistance) : SolidEnemyCollisionResult, IStateGraphNode
	{
		public override int Distance => RequestedDistance;

		/// <summary>
		/// Enemy is null here, so callers must check Collided or test for null before using it.
		/// </summary>
		public override ISolidEnemy Enemy => null;

		/// <summary>
		/// A result with no collision never counts as touching, whatever RequestedDistance is.
		/// </summary>
		public override bool WasTouching => false;

		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult+NoCollision", "(RequestedDistance)");
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult+NoCollision", "RequestedDistance");
		private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision_0);
			__writer.WriteScalar(RequestedDistance);
			__StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision(__writer);
			__StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(__writer);
		}

		private void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision_0);
			__writer.WriteScalar(RequestedDistance);
		}

		/// <summary>
		/// Empty because RequestedDistance is an int and holds no reference to visit.
		/// </summary>
		private void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision(IStateGraphVisitor __visitor)
		{
		}

		private void __StateVisit_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision(IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision(__visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
		internal static new void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(SolidEnemyCollisionResult.NoCollision))) return;
			__registry.Node<SolidEnemyCollisionResult.NoCollision>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionResult+NoCollision"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision(__writer), __reader => new SolidEnemyCollisionResult.NoCollision(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult_NoCollision(__visitor));
		}
	}

	/// <summary>
	/// Base-level write that only emits the own group, which for this type is a zero field count.
	/// </summary>
	protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(__writer);
	}

	protected void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}

	/// <summary>
	/// Subtype writers call this after their own fields, adding a zero count for the base level.
	/// </summary>
	protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}

	protected void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(IStateGraphVisitor __visitor)
	{
	}

	protected void __StateVisit_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(__visitor);
	}

	/// <summary>
	/// Reads the base level's empty field group, matching the Fields(0) the writers emit.
	/// </summary>
	protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_LevelData_SolidEnemyCollisionResult(IStateGraphReader __reader)
	{
		__reader.Fields(0);
	}

	/// <summary>
	/// SetsRequiredMembers tells the compiler this constructor satisfies any required members, so
	/// callers need no object initializer.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	protected SolidEnemyCollisionResult(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// Hands the new instance to the reader before the base's empty field group is read.
		__reader.Created(this);
		__reader.Fields(0);
	}

	/// <summary>
	/// Private, so types outside this record cannot derive through it; the nested records' primary
	/// constructors reach it implicitly.
	/// </summary>
	private SolidEnemyCollisionResult()
	{
	}

	/// <summary>
	/// A type test rather than a stored flag. It is true for every Collision, including one with a
	/// nonzero gap, and false for NoCollision.
	/// </summary>
	public bool Collided => this is Collision;

	public abstract int Distance { get; }

	public abstract ISolidEnemy Enemy { get; }

	public abstract bool WasTouching { get; }
}
