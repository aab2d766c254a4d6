/*
 * A sound library allocation is a value type that pairs a base address with a channel count and
 * registers itself with the state graph as a node. Both values are written first as constructor
 * arguments under parenthesized names and then again as plain fields. The registration passes a
 * layout string that lists those four entries in that same order. The visitor hooks are empty
 * because both members are plain integers.
 */
using System;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal readonly partial record struct SoundLibraryAllocation(int BaseAddress, int ChannelCount) : IStateGraphNode {
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryAllocation", "BaseAddress");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation_1 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryAllocation", "ChannelCount");
	/// <summary>
	/// Parenthesized names mark the values written as constructor arguments, kept distinct from the
	/// plain field names above.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryAllocation", "(BaseAddress)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation_1 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryAllocation", "(ChannelCount)");

	/// <summary>
	/// Example: BaseAddress 4096 and ChannelCount 2 are written as (BaseAddress)=4096,
	/// (ChannelCount)=2, then BaseAddress=4096, ChannelCount=2.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation(IStateGraphWriter writer) {
		writer.Fields(2);
		writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation_0);
		writer.WriteScalar<int>(BaseAddress);
		writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation_1);
		writer.WriteScalar<int>(ChannelCount);
		// With no base record, this own group is the last group written.
		__StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation(writer);
	}

	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation(IStateGraphWriter writer) {
		writer.Fields(2);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation_0);
		writer.WriteScalar<int>(BaseAddress);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation_1);
		writer.WriteScalar<int>(ChannelCount);
	}

	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation(IStateGraphVisitor visitor) {
	}

	private void __StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation(IStateGraphVisitor visitor) {
		__StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation(visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry registry) {
		__StateRegister(registry);
	}

	/// <summary>
	/// If Begin returns false, registration stops before the node is added.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry registry) {
		if (!registry.Begin(typeof(SoundLibraryAllocation))) {
			return;
		}
		// The final string lists each field with its type in exactly the order the restore-order
		// writer emits them, so changing the fields means changing both.
		registry.Node<SoundLibraryAllocation>(
			new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryAllocation", Array.Empty<Type>()),
			(writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation(writer),
			reader => new SoundLibraryAllocation(reader, default(StateGraphRestore)),
			(value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundLibraryAllocation(visitor),
			"SuperMetroid.AssetExtraction.Audio.Synthesis.SoundLibraryAllocation{(BaseAddress):int;(ChannelCount):int;BaseAddress:int;ChannelCount:int;}");
	}
}
