/*
 * An immutable value pairing an effect name with a step number. It carries a text key built from
 * both, plus hooks that let a state graph register, write and walk it. Registration gives the
 * registry three things: a writer, a reader-based constructor and a visitor. The writer first
 * emits the constructor arguments, then the same two values again as the struct's own fields, in
 * the field order the packed schema lists. Only Effect is reported to visitors as a child; Step, a
 * plain int, is written but not visited.
 */
namespace SuperMetroid.Core.Assets;

using SuperMetroid.Core;

public readonly partial record struct PictureShade(string Effect, int Step) : IStateGraphNode
{
	/// <summary>A shade with a single step: the effect at step 0.</summary>
	public PictureShade(string effect) : this(effect, 0)
	{
	}

	/// <summary>
	/// Joins both parts with a slash, so Effect "glow" at Step 2 gives "glow/2"; two shades with
	/// equal effect and step always share a key.
	/// </summary>
	public string Key => $"{Effect}/{Step}";

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registers nothing further for this type when Begin returns false.
        if (!__registry.Begin(typeof(PictureShade))) return;
        __registry.Node<PictureShade>(
            new StateGraphName("SuperMetroid.Core.Assets.PictureShade"),
            static (global::SuperMetroid.Core.IStateGraphWriter __writer, PictureShade __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureShade(__writer),
            static (global::SuperMetroid.Core.IStateGraphReader __reader) => new PictureShade(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_PictureShade(__visitor),
            packedSchema: "SuperMetroid.Core.Assets.PictureShade{(Effect):&string;(Step):int;Effect:&string;Step:int;}");
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureShade_0 = new("SuperMetroid.Core.Assets.PictureShade", "Effect");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureShade_1 = new("SuperMetroid.Core.Assets.PictureShade", "Step");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_PictureShade_0 = new("SuperMetroid.Core.Assets.PictureShade", "(Effect)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_PictureShade_1 = new("SuperMetroid.Core.Assets.PictureShade", "(Step)");
    /// <summary>
    /// Writes two fields under the bracketed argument names, then calls the own-field writer, which
    /// writes two more; a reader must consume both groups in this order, as the packed schema lists
    /// them.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureShade(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_PictureShade_0);
        __writer.Write(Effect);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_PictureShade_1);
        __writer.WriteScalar<int>(Step);
        __StateWriteOwn_SuperMetroid_Core_Assets_PictureShade(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Assets_PictureShade(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureShade_0);
        __writer.Write(Effect);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureShade_1);
        __writer.WriteScalar<int>(Step);
    }
    /// <summary>
    /// Visits Effect only; Step is a scalar with nothing to walk.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Assets_PictureShade(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_PictureShade_0, Effect);
    }
    private void __StateVisit_SuperMetroid_Core_Assets_PictureShade(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Assets_PictureShade(__visitor);
    }
}
