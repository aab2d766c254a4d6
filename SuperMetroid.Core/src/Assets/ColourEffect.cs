namespace SuperMetroid.Core.Assets;

using System;

using System.Text;

using System.Collections.Immutable;
using System.Collections.Generic;
using DebugAssert = System.Diagnostics.Debug;

public abstract partial record ColourEffect
	: IStateGraphNode
{
	private protected ColourEffect()
	{
	}

	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	protected ColourEffect(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		__reader.Created(this);
		__reader.Fields(0);
	}

	public RgbColor Apply(RgbColor shown, IColourBlend blend)
	{
		Ensure.NotNull(blend, nameof(blend));

		return this switch
		{
			ColourFlash flash => flash.Colour,
			ColourSubstitution substitution => substitution.Substituted(shown),
			ColourFade fade => blend.Partway(
				fade.Direction == default ? shown : fade.Endpoint,
				fade.Direction == default ? fade.Endpoint : shown,
				fade.Progress),
			ColourLevel level => blend.AtLevel(shown, level.Level),
			_ => throw new InvalidOperationException($"Undefined colour effect {this}."),
		};
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(ColourEffect)))
		{
			return;
		}
		__registry.Name(typeof(ColourEffect), new StateGraphName("SuperMetroid.Core.Assets.ColourEffect"));
	}

	protected void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourEffect(IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Assets_ColourEffect(__writer);
	}

	protected void __StateWriteOwn_SuperMetroid_Core_Assets_ColourEffect(IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}

	protected void __StateWriteOwnAll_SuperMetroid_Core_Assets_ColourEffect(IStateGraphWriter __writer)
	{
		__writer.Fields(0);
	}

	protected void __StateVisitOwn_SuperMetroid_Core_Assets_ColourEffect(IStateGraphVisitor __visitor)
	{
	}

	protected void __StateVisit_SuperMetroid_Core_Assets_ColourEffect(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Assets_ColourEffect(__visitor);
	}

	protected void __StateRestoreOwn_SuperMetroid_Core_Assets_ColourEffect(IStateGraphReader __reader)
	{
		__reader.Fields(0);
	}

	protected virtual bool PrintMembers(StringBuilder builder)
	{
		return false;
	}

	public override int GetHashCode() => EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
	public virtual bool Equals(ColourEffect? other) => ReferenceEquals(this, other) || (!(other is null) && EqualityContract == other.EqualityContract);
}
