namespace SuperMetroid.Core.Assets;

using System;

using System.Text;

using System.Collections.Immutable;
using System.Collections.Generic;
using DebugAssert = System.Diagnostics.Debug;

public readonly partial struct ArtworkFrame
	: IStateGraphNode, IEquatable<ArtworkFrame>
{
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ArtworkFrame_0 = new StateGraphField("SuperMetroid.Core.Assets.ArtworkFrame", "Animation");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ArtworkFrame_1 = new StateGraphField("SuperMetroid.Core.Assets.ArtworkFrame", "Name");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_ArtworkFrame_0 = new StateGraphField("SuperMetroid.Core.Assets.ArtworkFrame", "(Animation)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_ArtworkFrame_1 = new StateGraphField("SuperMetroid.Core.Assets.ArtworkFrame", "(Name)");

	/// <param name="Name">P#.</param>
	public ArtworkFrame(
		ArtworkAnimation Animation,
		string Name)
	{
		this.Animation = Animation;
		this.Name = Name;
	}

	public ArtworkAnimation Animation
	{
		get;
		init;
	}

	/// <summary>
	/// “1 tile × 2”, “Mock-up of in-game Crateria statue & spikes”, “P1”, etc.
	/// </summary>
	public string Name
	{
		get;
		init;
	}

	public override string ToString() =>
		Animation.Name + " " + Name;

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(ArtworkFrame)))
		{
			return;
		}
		__registry.Node<ArtworkFrame>(
			new StateGraphName("SuperMetroid.Core.Assets.ArtworkFrame"),
			static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ArtworkFrame(__writer),
			static (__reader) => new ArtworkFrame(__reader, default),
			static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_ArtworkFrame(__visitor),
			"SuperMetroid.Core.Assets.ArtworkFrame{(Animation):SuperMetroid.Core.Assets.ArtworkAnimation{(Name):&string;Name:&string;};(Name):&string;Animation:SuperMetroid.Core.Assets.ArtworkAnimation{(Name):&string;Name:&string;};Name:&string;}");
	}

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_ArtworkFrame(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_ArtworkFrame_0);
		__writer.WriteValue<global::SuperMetroid.Core.Assets.ArtworkAnimation>(Animation);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_ArtworkFrame_1);
		__writer.Write((string?)(Name));
		__StateWriteOwn_SuperMetroid_Core_Assets_ArtworkFrame(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Assets_ArtworkFrame(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_Core_Assets_ArtworkFrame_0);
		__writer.WriteValue<global::SuperMetroid.Core.Assets.ArtworkAnimation>(Animation);
		__writer.Field(__StateField_SuperMetroid_Core_Assets_ArtworkFrame_1);
		__writer.Write((string?)(Name));
	}

	private void __StateVisitOwn_SuperMetroid_Core_Assets_ArtworkFrame(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Assets_ArtworkFrame_0, Animation);
		__visitor.Child(__StateField_SuperMetroid_Core_Assets_ArtworkFrame_1, Name);
	}

	private void __StateVisit_SuperMetroid_Core_Assets_ArtworkFrame(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Assets_ArtworkFrame(__visitor);
	}

	private bool PrintMembers(StringBuilder builder)
	{
		builder.Append("Animation = ");
		builder.Append(Animation.ToString());
		builder.Append(", Name = ");
		builder.Append(Name);
		return true;
	}

	public static bool operator !=(ArtworkFrame left, ArtworkFrame right) => !(left == right);
	public static bool operator ==(ArtworkFrame left, ArtworkFrame right) => left.Equals(right);

	public override int GetHashCode() => EqualityComparer<ArtworkAnimation>.Default.GetHashCode(Animation) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
	public override bool Equals(object? obj) => obj is ArtworkFrame && Equals((ArtworkFrame)obj);
	public bool Equals(ArtworkFrame other) => EqualityComparer<ArtworkAnimation>.Default.Equals(Animation, other.Animation) && EqualityComparer<string>.Default.Equals(Name, other.Name);

	/// <param name="Name">P#.</param>
	public void Deconstruct(out ArtworkAnimation Animation, out string Name)
	{
		Animation = this.Animation;
		Name = this.Name;
	}
}
