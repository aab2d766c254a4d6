/*
 * Pairs an optional horizontal line scroll with an optional vertical one and describes the pair to
 * the state graph. Both members are required, so an initializer must name each of them even when
 * it passes null. Writing emits the two fields in a fixed order, and the private reader
 * constructor reads them back in that same order under the same field names. The visitor reports
 * both members whether they are null or not.
 */
namespace SuperMetroid.Core.Rendering;

public readonly partial record struct BackgroundLineScrolls : IStateGraphNode
{
	public required LineScroll? Horizontal { get; init; }

	public required LineScroll? Vertical { get; init; }

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_BackgroundLineScrolls_0 =
		new("SuperMetroid.Core.Rendering.BackgroundLineScrolls", "Horizontal");

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_BackgroundLineScrolls_1 =
		new("SuperMetroid.Core.Rendering.BackgroundLineScrolls", "Vertical");

	/// <summary>
	/// SetsRequiredMembers tells the compiler that this constructor fills both required members, so
	/// the registry's reader lambda can call it without an object initializer.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private BackgroundLineScrolls ( IStateGraphReader __reader, StateGraphRestore __restore ) {
		// The field count and the field names must agree with the writer's, one for one and in the
		// same order; if one side is reordered, saved state no longer lines up with what is read
		// back.
		__reader.Fields(2);
		__reader.Field(__StateField_SuperMetroid_Core_Rendering_BackgroundLineScrolls_0);
		Horizontal = __reader.Read<LineScroll>();
		__reader.Field(__StateField_SuperMetroid_Core_Rendering_BackgroundLineScrolls_1);
		Vertical = __reader.Read<LineScroll>();
	}

	/// <summary>
	/// No constructor arguments come before the fields, so the restore order is just the own
	/// fields.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_BackgroundLineScrolls ( IStateGraphWriter __writer ) {
		__StateWriteOwn_SuperMetroid_Core_Rendering_BackgroundLineScrolls(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Rendering_BackgroundLineScrolls ( IStateGraphWriter __writer ) {
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_BackgroundLineScrolls_0);
		__writer.Write(Horizontal);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_BackgroundLineScrolls_1);
		__writer.Write(Vertical);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Rendering_BackgroundLineScrolls ( IStateGraphVisitor __visitor ) {
		// Both children are passed even when null, so a visitor must accept a null LineScroll.
		__visitor.Child(__StateField_SuperMetroid_Core_Rendering_BackgroundLineScrolls_0, Horizontal);
		__visitor.Child(__StateField_SuperMetroid_Core_Rendering_BackgroundLineScrolls_1, Vertical);
	}

	private void __StateVisit_SuperMetroid_Core_Rendering_BackgroundLineScrolls ( IStateGraphVisitor __visitor ) {
		__StateVisitOwn_SuperMetroid_Core_Rendering_BackgroundLineScrolls(__visitor);
	}

	void IStateGraphNode.Describe ( IStateGraphRegistry __registry ) {
		__StateRegister(__registry);
	}

	internal static void __StateRegister ( IStateGraphRegistry __registry ) {
		if ( !__registry.Begin(typeof(BackgroundLineScrolls)) ) {
			return;
		}
		__registry.Node<BackgroundLineScrolls>(new StateGraphName("SuperMetroid.Core.Rendering.BackgroundLineScrolls"),
			( __writer, __value ) => {
				__value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_BackgroundLineScrolls(__writer);
			},
			__reader => new BackgroundLineScrolls(__reader, default(StateGraphRestore)),
			( __value, __visitor ) => {
				__value.__StateVisit_SuperMetroid_Core_Rendering_BackgroundLineScrolls(__visitor);
			},
			"SuperMetroid.Core.Rendering.BackgroundLineScrolls{Horizontal:&SuperMetroid.Core.Rendering.LineScroll?;Vertical:&SuperMetroid.Core.Rendering.LineScroll?;}");
	}
}
