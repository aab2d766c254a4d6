/*
 * Holds the common shape of a sound effect instruction, an argument count and a terminal flag, and
 * lets both values be written to, read back from and named in the state graph. The restore-order
 * writer emits them under parenthesized argument names and then again under plain field names.
 * Derived shapes append this part through the OwnAll writer. The visitor hooks are empty since
 * neither value refers to another node.
 */
using System;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal abstract partial record SoundEffectInstructionShape(int ArgumentCount, bool Terminal) : IStateGraphNode {
	/// <summary>
	/// Plain names label the stored values written by the own-field writers and read by the restore
	/// reader.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectInstructionShape", "ArgumentCount");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_1 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectInstructionShape", "Terminal");
	/// <summary>
	/// Parenthesized names label the same values when they are written as constructor arguments at
	/// the head of the restore order.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_0 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectInstructionShape", "(ArgumentCount)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_1 =
		new StateGraphField("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectInstructionShape", "(Terminal)");

	protected int __StateArgument_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_0() => ArgumentCount;

	protected bool __StateArgument_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_1() => Terminal;

	/// <summary>
	/// Example: ArgumentCount 2 and Terminal true give (ArgumentCount)=2, (Terminal)=true, then
	/// ArgumentCount=2, Terminal=true.
	/// </summary>
	protected void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(IStateGraphWriter writer) {
		writer.Fields(2);
		writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_0);
		writer.WriteScalar<int>(ArgumentCount);
		writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_1);
		writer.WriteScalar<bool>(Terminal);
		__StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(writer);
	}

	protected void __StateWriteOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(IStateGraphWriter writer) {
		writer.Fields(2);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_0);
		writer.WriteScalar<int>(ArgumentCount);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_1);
		writer.WriteScalar<bool>(Terminal);
	}

	/// <summary>
	/// Produces the same output as the own-field writer above; derived restore-order writers call
	/// this form for the inherited part.
	/// </summary>
	protected void __StateWriteOwnAll_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(IStateGraphWriter writer) {
		writer.Fields(2);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_0);
		writer.WriteScalar<int>(ArgumentCount);
		writer.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_1);
		writer.WriteScalar<bool>(Terminal);
	}

	protected void __StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(IStateGraphVisitor visitor) {
	}

	protected void __StateVisit_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(IStateGraphVisitor visitor) {
		__StateVisitOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(visitor);
	}

	/// <summary>
	/// Reads the plain fields in the same count and order that the own-field writers produce,
	/// handing the current values to Fixed.
	/// </summary>
	protected void __StateRestoreOwn_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape(IStateGraphReader reader) {
		reader.Fields(2);
		reader.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_0);
		reader.Fixed<int>(ArgumentCount);
		reader.Field(__StateField_SuperMetroid_AssetExtraction_Audio_Synthesis_SoundEffectInstructionShape_1);
		reader.Fixed<bool>(Terminal);
	}

	/// <summary>
	/// Derived records reimplement this interface member, so each registers itself rather than the
	/// base.
	/// </summary>
	void IStateGraphNode.Describe(IStateGraphRegistry registry) {
		__StateRegister(registry);
	}

	internal static void __StateRegister(IStateGraphRegistry registry) {
		// A false result from Begin skips naming the type.
		if (!registry.Begin(typeof(SoundEffectInstructionShape))) {
			return;
		}
		// Only a name is registered, with no write, read or visit delegates, which matches an
		// abstract record that cannot be constructed directly.
		registry.Name(typeof(SoundEffectInstructionShape),
			new StateGraphName("SuperMetroid.AssetExtraction.Audio.Synthesis.SoundEffectInstructionShape", Array.Empty<Type>()));
	}
}
