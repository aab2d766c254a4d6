/*
 * Describes a left and right point pair in room pixels, and lets it be written to and rebuilt from
 * a state graph. The left point is found by moving the right point left by `Separation`: for
 * splashes, (4, -4) with separation 7 gives a left point at (-3, -4). Registration adds a node
 * whose writer writes the constructor-argument block and then the own-field block. Its reader
 * builds the pair from a graph reader, and its visitor reaches nothing further.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

// A left and a right point. Only the right is stored — `Separation`
// is how far to the left the other:
//   * splashes: right (4, -4), separation 7;
//   * dust:     right (8, 0), separation 16.
internal readonly partial record struct SamusLandingParticlePair(
	Offset16<RoomPixels> Right,
	int Separation) : IStateGraphNode
{
	/// <summary>
	/// Descriptors with plain property names label the own-field block.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair_0 = new("SuperMetroid.Core.Samus.Movement.SamusLandingParticlePair", "Right");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair_1 = new("SuperMetroid.Core.Samus.Movement.SamusLandingParticlePair", "Separation");
	/// <summary>
	/// Descriptors with parenthesised names label the constructor-argument block, so the same value
	/// is kept apart under two labels.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair_0 = new("SuperMetroid.Core.Samus.Movement.SamusLandingParticlePair", "(Right)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair_1 = new("SuperMetroid.Core.Samus.Movement.SamusLandingParticlePair", "(Separation)");

	/// <summary>
	/// Each value is written twice, first as an argument and then as an own field. Adding a
	/// property means updating both `Fields(2)` counts and both blocks.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair_0);
		__writer.WriteValue<Offset16<RoomPixels>>(Right);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair_1);
		__writer.WriteScalar<int>(Separation);
		__StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair_0);
		__writer.WriteValue<Offset16<RoomPixels>>(Right);
		__writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair_1);
		__writer.WriteScalar<int>(Separation);
	}

	/// <summary>
	/// This is empty, so visiting the pair reaches no other nodes.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair(IStateGraphVisitor __visitor)
	{
	}

	private void __StateVisit_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair(__visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

	// Registers this type and the types its state refers to.
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When `Begin` returns false, this stops at once, so repeated or nested calls register the
		// type only once.
		if (!__registry.Begin(typeof(SamusLandingParticlePair))) return;
		__registry.Node<SamusLandingParticlePair>(
			new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusLandingParticlePair"),
			(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair(__writer),
			__reader => new SamusLandingParticlePair(__reader, default(StateGraphRestore)),
			(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Movement_SamusLandingParticlePair(__visitor),
			null);
		// The type of `Right` is registered too, since the writer emits it with `WriteValue`
		// rather than as a scalar.
		Offset16<RoomPixels>.__StateRegister(__registry);
	}
}
