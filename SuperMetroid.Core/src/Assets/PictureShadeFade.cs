/*
 * A fade between two shadings. Both are applied separately to copies of the current colours, and
 * each colour key is then blended between the two results at the stored progress.
 * PictureShading.ApplyOver calls ApplyOver once for each fade in its Fades list. A fade's From and
 * To shadings may hold fades of their own, so blending can nest. The rest of the record registers,
 * writes and visits it for the state graph: From and To are visited as children, while Progress is
 * only written.
 */
namespace SuperMetroid.Core.Assets;

public sealed partial record PictureShadeFade(
	PictureShading From, PictureShading To, FadeLevel Progress) : IStateGraphNode
{
	/// <summary>
	/// Redeclares the positional properties so a null shading is rejected at construction, not
	/// later inside ApplyOver.
	/// </summary>
	public PictureShading From { get; } = Ensure.NotNull(From);
	public PictureShading To { get; } = Ensure.NotNull(To);

	internal void ApplyOver(SpriteImage picture,
		Dictionary<ColourKey, RgbColor> shown, IColourBlend blend)
	{
		Ensure.NotNull(blend);
		// Two separate copies make From and To both start from the same incoming colours; applying
		// both to one dictionary would let To work on From's output instead.
		var lower = new Dictionary<ColourKey, RgbColor>(shown);
		var upper = new Dictionary<ColourKey, RgbColor>(shown);
		From.ApplyOver(picture, lower, blend);
		To.ApplyOver(picture, upper, blend);
		// Only the picture's own keys are blended, and each must be present in both copies, since
		// lower[key] and upper[key] throw KeyNotFoundException for a missing key; every such key
		// in shown is overwritten with the blended value.
		foreach (var key in picture.ColourKeys)
			shown[key] = blend.Partway(lower[key], upper[key], Progress);
	}

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PictureShadeFade))) return;
        __registry.Node<PictureShadeFade>(
            new StateGraphName("SuperMetroid.Core.Assets.PictureShadeFade"),
            static (global::SuperMetroid.Core.IStateGraphWriter __writer, PictureShadeFade __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureShadeFade(__writer),
            static (global::SuperMetroid.Core.IStateGraphReader __reader) => new PictureShadeFade(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_PictureShadeFade(__visitor));
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureShadeFade_0 = new("SuperMetroid.Core.Assets.PictureShadeFade", "Progress");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureShadeFade_1 = new("SuperMetroid.Core.Assets.PictureShadeFade", "From");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureShadeFade_2 = new("SuperMetroid.Core.Assets.PictureShadeFade", "To");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_PictureShadeFade_0 = new("SuperMetroid.Core.Assets.PictureShadeFade", "(From)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_PictureShadeFade_1 = new("SuperMetroid.Core.Assets.PictureShadeFade", "(To)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_PictureShadeFade_2 = new("SuperMetroid.Core.Assets.PictureShadeFade", "(Progress)");
    /// <summary>
    /// Writes the three constructor arguments as From, To, Progress under bracketed names, then all
    /// three again as own fields in the order Progress, From, To; the two groups use different
    /// orders, so a reader must follow each separately.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureShadeFade(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_PictureShadeFade_0);
        __writer.Write(From);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_PictureShadeFade_1);
        __writer.Write(To);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_PictureShadeFade_2);
        __writer.WriteValue<FadeLevel>(Progress);
        __StateWriteOwn_SuperMetroid_Core_Assets_PictureShadeFade(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Assets_PictureShadeFade(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureShadeFade_0);
        __writer.WriteValue<FadeLevel>(Progress);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureShadeFade_1);
        __writer.Write(From);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureShadeFade_2);
        __writer.Write(To);
    }
    /// <summary>
    /// Only the two shadings are visited; Progress goes through WriteValue and is not reported as a
    /// child.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Assets_PictureShadeFade(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_PictureShadeFade_1, From);
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_PictureShadeFade_2, To);
    }
    private void __StateVisit_SuperMetroid_Core_Assets_PictureShadeFade(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Assets_PictureShadeFade(__visitor);
    }
}
