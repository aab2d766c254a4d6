namespace SuperMetroid.Core.Assets;

using System;

using System.Text;

using System.Collections.Immutable;
using System.Collections.Generic;
using DebugAssert = System.Diagnostics.Debug;

public sealed partial record ColourFade
	: ColourEffect, IStateGraphNode
{
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourFade_0 = new StateGraphField("SuperMetroid.Core.Assets.ColourFade", "Endpoint");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourFade_1 = new StateGraphField("SuperMetroid.Core.Assets.ColourFade", "Direction");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourFade_2 = new StateGraphField("SuperMetroid.Core.Assets.ColourFade", "Progress");

	private readonly RgbColor endpoint;
	private readonly GradualFadeDirection direction;
	private readonly FadeLevel progress;

	protected override Type EqualityContract => typeof(ColourFade);

	public ColourFade(
		RgbColor endpoint,
		GradualFadeDirection direction,
		FadeLevel progress)
	{
		this.endpoint = endpoint;
		this.direction = direction;
		this.progress = progress;
	}

	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private ColourFade(IStateGraphReader __reader, StateGraphRestore __restore)
		: base(__reader, __restore)
	{
		__reader.Created(this);
		__reader.Fields(3);
		__reader.Field(__StateField_SuperMetroid_Core_Assets_ColourFade_0);
		endpoint = __reader.Read<RgbColor>();
		__reader.Field(__StateField_SuperMetroid_Core_Assets_ColourFade_1);
		direction = __reader.ReadEnum<GradualFadeDirection>();
		__reader.Field(__StateField_SuperMetroid_Core_Assets_ColourFade_2);
		progress = __reader.Read<FadeLevel>();
	}

	/// <remarks>
	/// <see cref="ColourSubstitution.Colour"/> for the <see cref="GradualFade"/> variety means that transitioning
	/// <em>to</em> that <see cref="ColourSubstitution.Colour"/> will have a quickfade.
	/// <see cref="ColourFade.Endpoint"/> is the <see cref="ColourFade"/> equivalent, and is the original
	/// <see cref="ColourSubstitution.Colour"/> that the <see cref="GradualFade"/> variety would transiiton <em>from</em>.
	/// </remarks>
	public RgbColor Endpoint => endpoint;
	public GradualFadeDirection Direction => direction;
	public FadeLevel Progress => progress;

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(ColourFade)))
		{
			return;
		}
		__registry.Node<ColourFade>(
			new StateGraphName("SuperMetroid.Core.Assets.ColourFade"),
			static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourFade(__writer),
			static (__reader) => new ColourFade(__reader, default),
			static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_ColourFade(__visitor),
			null);
		__registry.Enum<global::SuperMetroid.Core.Assets.GradualFadeDirection>(new StateGraphName("SuperMetroid.Core.Assets.GradualFadeDirection"), false);
	}

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourFade(IStateGraphWriter __writer)
	{
		__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourEffect(__writer);
		__StateWriteOwn_SuperMetroid_Core_Assets_ColourFade(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Assets_ColourFade(IStateGraphWriter __writer)
	{
		__writer.Fields(3);
		__writer.Field(__StateField_SuperMetroid_Core_Assets_ColourFade_0);
		__writer.WriteValue<global::SuperMetroid.Core.Assets.RgbColor>(Endpoint);
		__writer.Field(__StateField_SuperMetroid_Core_Assets_ColourFade_1);
		__writer.WriteEnum<global::SuperMetroid.Core.Assets.GradualFadeDirection>(Direction);
		__writer.Field(__StateField_SuperMetroid_Core_Assets_ColourFade_2);
		__writer.WriteValue<global::SuperMetroid.Core.Assets.FadeLevel>(Progress);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Assets_ColourFade(IStateGraphVisitor __visitor)
	{
	}

	private void __StateVisit_SuperMetroid_Core_Assets_ColourFade(IStateGraphVisitor __visitor)
	{
		__StateVisit_SuperMetroid_Core_Assets_ColourEffect(__visitor);
		__StateVisitOwn_SuperMetroid_Core_Assets_ColourFade(__visitor);
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}
		builder.Append("Endpoint = ");
		builder.Append(Endpoint.ToString());
		builder.Append(", Direction = ");
		builder.Append(Direction.ToString());
		builder.Append(", Progress = ");
		builder.Append(Progress.ToString());
		return true;
	}

	public override int GetHashCode() => ((base.GetHashCode() * -1521134295 + EqualityComparer<RgbColor>.Default.GetHashCode(Endpoint)) * -1521134295 + EqualityComparer<GradualFadeDirection>.Default.GetHashCode(Direction)) * -1521134295 + EqualityComparer<FadeLevel>.Default.GetHashCode(Progress);
	public bool Equals(ColourFade? other) => ReferenceEquals(this, other) || (base.Equals((ColourEffect?)other) && EqualityComparer<RgbColor>.Default.Equals(Endpoint, other.Endpoint) && EqualityComparer<GradualFadeDirection>.Default.Equals(Direction, other.Direction) && EqualityComparer<FadeLevel>.Default.Equals(Progress, other.Progress));

	private ColourFade(ColourFade original)
		: base((ColourEffect)original)
	{
		endpoint = original.endpoint;
		direction = original.direction;
		progress = original.progress;
	}
}
