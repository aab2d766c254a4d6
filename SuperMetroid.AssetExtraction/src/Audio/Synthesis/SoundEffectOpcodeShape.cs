/*
 * An opcode shape adds an opcode number to the instruction shape and passes its argument count and
 * terminal flag straight to the base record. The restore-order writer puts all three constructor
 * arguments first. It then writes the opcode as this type's own field, and then the inherited
 * argument count and terminal flag through the base writer. Registration records a full node whose
 * write, read and visit delegates call into these members.
 */
using System;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial record SoundEffectOpcodeShape(int Opcode, int ArgumentCount, bool Terminal)
	: SoundEffectInstructionShape(ArgumentCount, Terminal), IStateGraphNode {
	/// <summary>
	/// Opcode is the only field this type adds; the base part writes the other two.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectOpcodeShape", "Opcode");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectOpcodeShape", "(Opcode)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape_1 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectOpcodeShape", "(ArgumentCount)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape_2 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectOpcodeShape", "(Terminal)");

	/// <summary>
	/// Example: Opcode 7, ArgumentCount 2, Terminal false give groups of three, one and two fields:
	/// (Opcode)=7, (ArgumentCount)=2, (Terminal)=false, then Opcode=7, then ArgumentCount=2,
	/// Terminal=false.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape(IStateGraphWriter writer) {
		writer.Fields(3);
		writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape_0);
		writer.WriteScalar<int>(Opcode);
		writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape_1);
		writer.WriteScalar<int>(ArgumentCount);
		writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape_2);
		writer.WriteScalar<bool>(Terminal);
		__StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape(writer);
		// Comes after the own group, so the field groups keep the order shown in the example
		// above.
		__StateWriteOwnAll_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(writer);
	}

	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape(IStateGraphWriter writer) {
		writer.Fields(1);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape_0);
		writer.WriteScalar<int>(Opcode);
	}

	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape(IStateGraphVisitor visitor) {
	}

	/// <summary>
	/// Visits the base part first and then this type's own part; both visits are empty.
	/// </summary>
	private void __StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape(IStateGraphVisitor visitor) {
		__StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(visitor);
		__StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape(visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry registry) {
		__StateRegister(registry);
	}

	/// <summary>
	/// Hiding the base register method lets Describe on this record register it as a node with
	/// write, read and visit delegates.
	/// </summary>
	internal static new void __StateRegister(IStateGraphRegistry registry) {
		if (!registry.Begin(typeof(SoundEffectOpcodeShape))) {
			return;
		}
		registry.Node<SoundEffectOpcodeShape>(
			new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectOpcodeShape", Array.Empty<Type>()),
			(writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape(writer),
			reader => new SoundEffectOpcodeShape(reader, default(StateGraphRestore)),
			(value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectOpcodeShape(visitor),
			null);
	}
}
