/*
 * Carries atmosphere artwork and a vertical line scroll as an overlay picture, and lets the state
 * graph save, restore and walk it. Registration gives the registry three things: a writer that
 * emits the constructor arguments, then this record's fields, then the base picture's fields; a
 * reader that rebuilds the record through a reader-taking constructor; and a visitor that goes
 * over the base children and then Artwork and Vertical.
 */
namespace SuperMetroid.Core.Rendering;

using SuperMetroid.Core.Fx.Artwork;

public sealed partial record AtmosphereOverlay(AtmosphereArtwork Artwork, LineScroll Vertical)
	: OverlayPicture, IStateGraphNode
{
	/// <summary>
	/// Re-declares the positional property so that the argument passes through Ensure.NotNull
	/// before it is stored.
	/// </summary>
	public AtmosphereArtwork Artwork { get; } = Ensure.NotNull(Artwork);

	public LineScroll Vertical { get; } = Ensure.NotNull(Vertical);

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_AtmosphereOverlay_0 =
		new("SuperMetroid.Core.Rendering.AtmosphereOverlay", "Artwork");

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_AtmosphereOverlay_1 =
		new("SuperMetroid.Core.Rendering.AtmosphereOverlay", "Vertical");

	/// <summary>
	/// The parenthesised names tag the constructor-argument copies, which keeps them apart from the
	/// plain-named field entries written later for the same members.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rendering_AtmosphereOverlay_0 =
		new("SuperMetroid.Core.Rendering.AtmosphereOverlay", "(Artwork)");

	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rendering_AtmosphereOverlay_1 =
		new("SuperMetroid.Core.Rendering.AtmosphereOverlay", "(Vertical)");

	/// <summary>
	/// Artwork and Vertical are written twice: first as constructor arguments, so a reader can
	/// build the record before it reaches the remaining fields, and then again among the own
	/// fields.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_AtmosphereOverlay ( IStateGraphWriter __writer ) {
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rendering_AtmosphereOverlay_0);
		__writer.Write(Artwork);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rendering_AtmosphereOverlay_1);
		__writer.Write(Vertical);
		__StateWriteOwn_SuperMetroid_Core_Rendering_AtmosphereOverlay(__writer);
		// The base picture's fields come last, after everything this record owns.
		__StateWriteOwnAll_SuperMetroid_Core_Rendering_OverlayPicture(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Rendering_AtmosphereOverlay ( IStateGraphWriter __writer ) {
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_AtmosphereOverlay_0);
		__writer.Write(Artwork);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_AtmosphereOverlay_1);
		__writer.Write(Vertical);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Rendering_AtmosphereOverlay ( IStateGraphVisitor __visitor ) {
		__visitor.Child(__StateField_SuperMetroid_Core_Rendering_AtmosphereOverlay_0, Artwork);
		__visitor.Child(__StateField_SuperMetroid_Core_Rendering_AtmosphereOverlay_1, Vertical);
	}

	private void __StateVisit_SuperMetroid_Core_Rendering_AtmosphereOverlay ( IStateGraphVisitor __visitor ) {
		__StateVisit_SuperMetroid_Core_Rendering_OverlayPicture(__visitor);
		__StateVisitOwn_SuperMetroid_Core_Rendering_AtmosphereOverlay(__visitor);
	}

	void IStateGraphNode.Describe ( IStateGraphRegistry __registry ) {
		__StateRegister(__registry);
	}

	internal static void __StateRegister ( IStateGraphRegistry __registry ) {
		// Begin decides whether this type still needs describing; when it returns false, nothing
		// is added.
		if ( !__registry.Begin(typeof(AtmosphereOverlay)) ) {
			return;
		}
		__registry.Node<AtmosphereOverlay>(new StateGraphName("SuperMetroid.Core.Rendering.AtmosphereOverlay"),
			( __writer, __value ) => {
				__value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_AtmosphereOverlay(__writer);
			},
			__reader => new AtmosphereOverlay(__reader, default(StateGraphRestore)),
			( __value, __visitor ) => {
				__value.__StateVisit_SuperMetroid_Core_Rendering_AtmosphereOverlay(__visitor);
			},
			null);
	}
}
