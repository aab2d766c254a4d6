namespace SuperMetroid.Core.Assets;

using System;


using System.Collections.Immutable;
using System.Collections.Generic;
using DebugAssert = System.Diagnostics.Debug;

public sealed partial class ArtworkFrameSelections
	: IStateGraphNode
{
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ArtworkFrameSelections_0 = new StateGraphField("SuperMetroid.Core.Assets.ArtworkFrameSelections", "shown");

	private readonly Dictionary<ArtworkAnimation, ArtworkFrame> shown = new();

	public ArtworkFrameSelections()
	{
	}

	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private ArtworkFrameSelections(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		__reader.Created(this);
		__reader.Fields(1);
		__reader.Field(__StateField_SuperMetroid_Core_Assets_ArtworkFrameSelections_0);
		shown = __reader.Read<Dictionary<ArtworkAnimation, ArtworkFrame>>();
	}

	/// <param name="frame">Get this from <see cref="Artwork.ExploreFrames()"/>.</param>
	public void Select(ArtworkFrame frame)
	{
		ArgumentException.ThrowIfNullOrEmpty(frame.Animation.Name);
		ArgumentException.ThrowIfNullOrEmpty(frame.Name);

		shown[frame.Animation] = frame;
	}

	public bool TryShown(ArtworkAnimation animation, out ArtworkFrame frame) => shown.TryGetValue(animation, out frame);

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(ArtworkFrameSelections)))
		{
			return;
		}
		__registry.Node<ArtworkFrameSelections>(
			new StateGraphName("SuperMetroid.Core.Assets.ArtworkFrameSelections"),
			static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ArtworkFrameSelections(__writer),
			static (__reader) => new ArtworkFrameSelections(__reader, default),
			static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_ArtworkFrameSelections(__visitor),
			null);
		__registry.Dictionary<global::SuperMetroid.Core.Assets.ArtworkAnimation, global::SuperMetroid.Core.Assets.ArtworkFrame>();
	}

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_ArtworkFrameSelections(IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Assets_ArtworkFrameSelections(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Assets_ArtworkFrameSelections(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Assets_ArtworkFrameSelections_0);
		__writer.Write((System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Assets.ArtworkAnimation, global::SuperMetroid.Core.Assets.ArtworkFrame>?)(shown));
	}

	private void __StateVisitOwn_SuperMetroid_Core_Assets_ArtworkFrameSelections(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Assets_ArtworkFrameSelections_0, (object)shown);
	}

	private void __StateVisit_SuperMetroid_Core_Assets_ArtworkFrameSelections(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Assets_ArtworkFrameSelections(__visitor);
	}
}
