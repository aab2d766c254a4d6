/*
 * Pairs a shown boss body with a scroll offset in background pixels, optional horizontal and
 * vertical line scrolls, and a pixelation that starts at size 1. The state writer first emits Body
 * and Scroll as constructor arguments and then all five members as fields, so a reader can build
 * the record before it applies the init-only members. Visiting reaches Body and the two line
 * scrolls but not Scroll or Pixelation. Registration also registers the Offset16 type that Scroll
 * uses.
 */
namespace SuperMetroid.Core.Rendering;

using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

public sealed partial record BossBodyView ( ShownBossBody Body,
	Offset16 < BackgroundPixels > Scroll ) : IStateGraphNode
{
	public LineScroll? Horizontal { get; init; }

	public LineScroll? Vertical { get; init; }

	/// <summary>
	/// Defaults to BackgroundPixelation.Unpixelated, so a view built without setting Pixelation
	/// gets size 1 rather than the struct's default size of 0.
	/// </summary>
	public BackgroundPixelation Pixelation { get; init; } = BackgroundPixelation.Unpixelated;

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_BossBodyView_0 =
		new("SuperMetroid.Core.Rendering.BossBodyView", "Body");

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_BossBodyView_1 =
		new("SuperMetroid.Core.Rendering.BossBodyView", "Scroll");

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_BossBodyView_2 =
		new("SuperMetroid.Core.Rendering.BossBodyView", "Horizontal");

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_BossBodyView_3 =
		new("SuperMetroid.Core.Rendering.BossBodyView", "Vertical");

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_BossBodyView_4 =
		new("SuperMetroid.Core.Rendering.BossBodyView", "Pixelation");

	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rendering_BossBodyView_0 =
		new("SuperMetroid.Core.Rendering.BossBodyView", "(Body)");

	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rendering_BossBodyView_1 =
		new("SuperMetroid.Core.Rendering.BossBodyView", "(Scroll)");

	/// <summary>
	/// Body and Scroll appear twice in the stream: once under the parenthesised argument names and
	/// once among the own fields.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_BossBodyView ( IStateGraphWriter __writer ) {
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rendering_BossBodyView_0);
		__writer.Write(Body);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rendering_BossBodyView_1);
		// Scroll and Pixelation are written through WriteValue, while Body and the line scrolls
		// are written through Write.
		__writer.WriteValue(Scroll);
		__StateWriteOwn_SuperMetroid_Core_Rendering_BossBodyView(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Rendering_BossBodyView ( IStateGraphWriter __writer ) {
		// All five members are listed here, the two positional ones included, in declaration
		// order.
		__writer.Fields(5);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_BossBodyView_0);
		__writer.Write(Body);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_BossBodyView_1);
		__writer.WriteValue(Scroll);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_BossBodyView_2);
		__writer.Write(Horizontal);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_BossBodyView_3);
		__writer.Write(Vertical);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_BossBodyView_4);
		__writer.WriteValue(Pixelation);
	}

	/// <summary>
	/// Scroll and Pixelation are left out here; they are written as values and never offered as
	/// children.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Rendering_BossBodyView ( IStateGraphVisitor __visitor ) {
		__visitor.Child(__StateField_SuperMetroid_Core_Rendering_BossBodyView_0, Body);
		__visitor.Child(__StateField_SuperMetroid_Core_Rendering_BossBodyView_2, Horizontal);
		__visitor.Child(__StateField_SuperMetroid_Core_Rendering_BossBodyView_3, Vertical);
	}

	private void __StateVisit_SuperMetroid_Core_Rendering_BossBodyView ( IStateGraphVisitor __visitor ) {
		__StateVisitOwn_SuperMetroid_Core_Rendering_BossBodyView(__visitor);
	}

	void IStateGraphNode.Describe ( IStateGraphRegistry __registry ) {
		__StateRegister(__registry);
	}

	internal static void __StateRegister ( IStateGraphRegistry __registry ) {
		if ( !__registry.Begin(typeof(BossBodyView)) ) {
			return;
		}
		__registry.Node<BossBodyView>(new StateGraphName("SuperMetroid.Core.Rendering.BossBodyView"),
			( __writer, __value ) => {
				__value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_BossBodyView(__writer);
			},
			__reader => new BossBodyView(__reader, default(StateGraphRestore)),
			( __value, __visitor ) => {
				__value.__StateVisit_SuperMetroid_Core_Rendering_BossBodyView(__visitor);
			},
			null);
		// Also registers Offset16<BackgroundPixels>, the type Scroll is written with, after this
		// node has been added.
		Offset16<BackgroundPixels>.__StateRegister(__registry);
	}
}
