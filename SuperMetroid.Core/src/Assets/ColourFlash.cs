namespace SuperMetroid.Core.Assets;

using System;

using System.Text;

using System.Collections.Immutable;
using System.Collections.Generic;
using DebugAssert = System.Diagnostics.Debug;

public sealed partial record ColourFlash
	: ColourEffect, IStateGraphNode
{
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourFlash_0 = new StateGraphField("SuperMetroid.Core.Assets.ColourFlash", "Colour");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_ColourFlash_0 = new StateGraphField("SuperMetroid.Core.Assets.ColourFlash", "(Colour)");

	private readonly RgbColor colour;

	public ColourFlash(RgbColor Colour)
	{
		colour = Colour;
	}

	protected override Type EqualityContract => typeof(ColourFlash);
	public RgbColor Colour
	{
		get => colour;
		init => colour = value;
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(ColourFlash)))
		{
			return;
		}
		__registry.Node<ColourFlash>(
			new StateGraphName("SuperMetroid.Core.Assets.ColourFlash"),
			static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourFlash(__writer),
			static (__reader) => new ColourFlash(__reader, default),
			static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_ColourFlash(__visitor),
			null);
	}

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourFlash(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_ColourFlash_0);
		__writer.WriteValue<global::SuperMetroid.Core.Assets.RgbColor>(Colour);
		__StateWriteOwn_SuperMetroid_Core_Assets_ColourFlash(__writer);
		__StateWriteOwnAll_SuperMetroid_Core_Assets_ColourEffect(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Assets_ColourFlash(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Assets_ColourFlash_0);
		__writer.WriteValue<global::SuperMetroid.Core.Assets.RgbColor>(Colour);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Assets_ColourFlash(IStateGraphVisitor __visitor)
	{
	}

	private void __StateVisit_SuperMetroid_Core_Assets_ColourFlash(IStateGraphVisitor __visitor)
	{
		__StateVisit_SuperMetroid_Core_Assets_ColourEffect(__visitor);
		__StateVisitOwn_SuperMetroid_Core_Assets_ColourFlash(__visitor);
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}
		builder.Append("Colour = ");
		builder.Append(Colour.ToString());
		return true;
	}

	public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<RgbColor>.Default.GetHashCode(Colour);
	public bool Equals(ColourFlash? other) => ReferenceEquals(this, other) || (base.Equals((ColourEffect?)other) && EqualityComparer<RgbColor>.Default.Equals(Colour, other.Colour));

	private ColourFlash(ColourFlash original)
		: base((ColourEffect)original)
	{
		colour = original.colour;
	}

	public void Deconstruct(out RgbColor Colour)
	{
		Colour = this.Colour;
	}
}
