/*
 * The record takes part in a state-graph scheme. Describe forwards to __StateRegister, which
 * registers a name, a write delegate, a read delegate that calls a constructor taking the reader
 * and a default StateGraphRestore, and a visit delegate. Writing emits a four-field block in
 * constructor-argument order, then a second four-field block of the same values under the plain
 * property names. Visiting reports the four properties as children.
 */
using System;

using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial record InstalledProjectilePresentation(
	string ContentSha256,
	BeamFlarePlacements FlarePlacement,
	InstalledGrapplePresentation Grapple,
	InstalledProjectileFrameBindings FrameBindings) : IStateGraphNode
{
	/// <summary>
	/// The full type name used in the registered StateGraphName and as the owner of every field
	/// descriptor below, so changing it changes the identity of all written fields.
	/// </summary>
	private const string __StateTypeName = "SuperMetroid.AssetExtraction.Samus.InstalledProjectilePresentation";

	/// <summary>
	/// Plain-name descriptors for the four properties, shared by the own-field write and the
	/// visitor; the suffix index follows the positional parameter order.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_0 = new StateGraphField(__StateTypeName, "ContentSha256");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_1 = new StateGraphField(__StateTypeName, "FlarePlacement");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_2 = new StateGraphField(__StateTypeName, "Grapple");
	private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_3 = new StateGraphField(__StateTypeName, "FrameBindings");
	/// <summary>
	/// Parenthesized names are used only by the restore-order block, which keeps those entries
	/// distinct from the plain-name entries written for the same values.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_0 = new StateGraphField(__StateTypeName, "(ContentSha256)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_1 = new StateGraphField(__StateTypeName, "(FlarePlacement)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_2 = new StateGraphField(__StateTypeName, "(Grapple)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_3 = new StateGraphField(__StateTypeName, "(FrameBindings)");

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false the method returns early, so the Node call below is skipped.
		if (!__registry.Begin(typeof(InstalledProjectilePresentation)))
		{
			return;
		}

		// The name carries no generic type arguments (an empty Type array), and the final argument
		// is passed as null.
		__registry.Node<InstalledProjectilePresentation>(
			new StateGraphName(__StateTypeName, Array.Empty<Type>()),
			new Action<IStateGraphWriter, InstalledProjectilePresentation>(
				(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation(__writer)),
			new Func<IStateGraphReader, InstalledProjectilePresentation>(
				__reader => new InstalledProjectilePresentation(__reader, default(StateGraphRestore))),
			new Action<InstalledProjectilePresentation, IStateGraphVisitor>(
				(__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation(__visitor)),
			null);
	}

	/// <summary>
	/// Write order is the field count, then descriptor/value pairs in constructor-parameter order;
	/// any reader consuming this block depends on that same order.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation(IStateGraphWriter __writer)
	{
		__writer.Fields(4);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_0);
		__writer.Write(ContentSha256);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_1);
		__writer.Write(FlarePlacement);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_2);
		__writer.Write(Grapple);
		__writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_3);
		__writer.Write(FrameBindings);
		// Appending the own-field block means each property value appears twice in the output:
		// once under "(ContentSha256)" and once under "ContentSha256", and likewise for the other
		// three.
		__StateWriteOwn_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation(IStateGraphWriter __writer)
	{
		// A second Fields(4) opens a separate block of four entries rather than extending the
		// first one.
		__writer.Fields(4);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_0);
		__writer.Write(ContentSha256);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_1);
		__writer.Write(FlarePlacement);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_2);
		__writer.Write(Grapple);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_3);
		__writer.Write(FrameBindings);
	}

	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation(IStateGraphVisitor __visitor)
	{
		// Children are reported in index order 0 to 3, matching the order of the own-field write.
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_0, ContentSha256);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_1, FlarePlacement);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_2, Grapple);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation_3, FrameBindings);
	}

	/// <summary>
	/// Visiting forwards straight to the own-field visit, which covers the four properties.
	/// </summary>
	private void __StateVisit_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation(IStateGraphVisitor __visitor) =>
		__StateVisitOwn_SuperMetroid_AssetExtraction_Samus_InstalledProjectilePresentation(__visitor);
}
