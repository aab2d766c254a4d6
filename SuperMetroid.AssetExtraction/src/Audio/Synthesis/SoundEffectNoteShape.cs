/*
 * A note shape is an instruction shape whose terminal flag is fixed at false, so its argument
 * count is its only constructor argument. Its restore-order record holds that one argument, then
 * an empty own-field group, then the base part with both the argument count and the terminal flag.
 */
using System;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial record SoundEffectNoteShape(int ArgumentCount) : SoundEffectInstructionShape(ArgumentCount, false), IStateGraphNode {
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectNoteShape", "(ArgumentCount)");

	/// <summary>
	/// Example: with ArgumentCount 3 the groups are (ArgumentCount)=3, then no fields, then
	/// ArgumentCount=3 and Terminal=false.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape(IStateGraphWriter writer) {
		writer.Fields(1);
		writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape_0);
		writer.WriteScalar<int>(ArgumentCount);
		__StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape(writer);
		// The base OwnAll writer supplies the inherited values, including the fixed false flag,
		// after this type's own empty group.
		__StateWriteOwnAll_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(writer);
	}

	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape(IStateGraphWriter writer) {
		writer.Fields(0);
	}

	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape(IStateGraphVisitor visitor) {
	}

	/// <summary>
	/// The base visit runs before this type's own visit, and both of them are empty.
	/// </summary>
	private void __StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape(IStateGraphVisitor visitor) {
		__StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(visitor);
		__StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape(visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry registry) {
		__StateRegister(registry);
	}

	/// <summary>
	/// Hides the base register method, so registering a note shape adds a full node with write,
	/// read and visit delegates instead of just the base name.
	/// </summary>
	internal static new void __StateRegister(IStateGraphRegistry registry) {
		if (!registry.Begin(typeof(SoundEffectNoteShape))) {
			return;
		}
		registry.Node<SoundEffectNoteShape>(
			new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectNoteShape", Array.Empty<Type>()),
			(writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape(writer),
			reader => new SoundEffectNoteShape(reader, default(StateGraphRestore)),
			(value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectNoteShape(visitor),
			null);
	}
}
