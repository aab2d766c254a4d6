/*
 * Holds one pixel size of at least 1 and registers it as a node that has only a scalar. The writer
 * and the reader exchange Size as a single int field, and the visitor reports no children.
 */
namespace SuperMetroid.Core.Rendering;

// The image-space pixelation a screen applies after composing its backgrounds, in pixels of the
// composed image.
public readonly partial record struct BackgroundPixelation : IStateGraphNode
{
	/// <summary>
	/// Size 1 is the smallest size allowed; BossBodyView starts from this value when its Pixelation
	/// is not set.
	/// </summary>
	public static BackgroundPixelation Unpixelated { get; } = new(1);

	/// <summary>
	/// Only the constructors assign Size, and default(BackgroundPixelation) holds 0, a value the
	/// public constructor would reject.
	/// </summary>
	public int Size { get; }

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_BackgroundPixelation_0 =
		new("SuperMetroid.Core.Rendering.BackgroundPixelation", "Size");

	public BackgroundPixelation ( int size ) {
		// Example: new BackgroundPixelation(4) keeps 4, while 0 or any negative size throws
		// ArgumentOutOfRangeException.
		ArgumentOutOfRangeException.ThrowIfLessThan(size, 1);
		Size = size;
	}

	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private BackgroundPixelation ( IStateGraphReader __reader, StateGraphRestore __restore ) {
		__reader.Fields(1);
		__reader.Field(__StateField_SuperMetroid_Core_Rendering_BackgroundPixelation_0);
		// Read as a scalar int, matching WriteScalar on the writing side.
		Size = __reader.ReadScalar<int>();
	}

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_BackgroundPixelation ( IStateGraphWriter __writer ) {
		__StateWriteOwn_SuperMetroid_Core_Rendering_BackgroundPixelation(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Rendering_BackgroundPixelation ( IStateGraphWriter __writer ) {
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Rendering_BackgroundPixelation_0);
		__writer.WriteScalar(Size);
	}

	/// <summary>
	/// Left empty because Size is a scalar and has no child nodes to visit.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Rendering_BackgroundPixelation ( IStateGraphVisitor __visitor ) {
	}

	private void __StateVisit_SuperMetroid_Core_Rendering_BackgroundPixelation ( IStateGraphVisitor __visitor ) {
		__StateVisitOwn_SuperMetroid_Core_Rendering_BackgroundPixelation(__visitor);
	}

	void IStateGraphNode.Describe ( IStateGraphRegistry __registry ) {
		__StateRegister(__registry);
	}

	internal static void __StateRegister ( IStateGraphRegistry __registry ) {
		if ( !__registry.Begin(typeof(BackgroundPixelation)) ) {
			return;
		}
		__registry.Node<BackgroundPixelation>(new StateGraphName("SuperMetroid.Core.Rendering.BackgroundPixelation"),
			( __writer, __value ) => {
				__value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_BackgroundPixelation(__writer);
			},
			__reader => new BackgroundPixelation(__reader, default(StateGraphRestore)),
			( __value, __visitor ) => {
				__value.__StateVisit_SuperMetroid_Core_Rendering_BackgroundPixelation(__visitor);
			},
			"SuperMetroid.Core.Rendering.BackgroundPixelation{Size:int;}");
	}
}
