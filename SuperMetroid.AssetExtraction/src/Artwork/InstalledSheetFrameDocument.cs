/*
 * Holds one frame of an installed sheet: its corner, size and origin in image pixels, an optional
 * depth, a blending flag and an optional picture reference. It can be stored as JSON or in the
 * state graph. The state-graph code follows the same pattern as InstalledSheetDocument: six fields
 * are written and read back in one fixed order, and a visitor reports nested nodes.
 * __StateRegister passes those routines to the registry and registers the three spatial value
 * types and the ActorDepth enum.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

public sealed partial record InstalledSheetFrameDocument : IStateGraphNode
{
    /// <summary>
    /// Corner, Size and Origin are required value members with no JSON ignore rule, so they are
    /// always present in the output.
    /// </summary>
    public required Position16<ImagePixels> Corner { get; init; }
    public required Extent16<ImagePixels> Size { get; init; }
    public required Offset16<ImagePixels> Origin { get; init; }
    /// <summary>
    /// JSON reads and writes Depth through ActorDepthJsonConverter and omits it when it is null.
    /// </summary>
    [JsonConverter(typeof(ActorDepthJsonConverter))]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public ActorDepth? Depth { get; init; }
    /// <summary>
    /// WhenWritingDefault drops Blends from the JSON when it is false. Because it is not required,
    /// reading a document without it leaves false.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool Blends { get; init; }
    /// <summary>
    /// Picture is left out of the JSON when null.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public InstalledPictureReferenceDocument? Picture { get; init; }

	/// <summary>
	/// The registry's write delegate enters here; it only forwards to the own-field writer.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument(SuperMetroid.Core.IStateGraphWriter __writer) { __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument(__writer); }

	/// <summary>
	/// Writes six marker and value pairs in the layout the private constructor reads. The three
	/// spatial values use WriteValue, Blends uses WriteScalar, and Depth and Picture use Write
	/// because either may be null.
	/// </summary>
	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument(SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(6);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_0);
		__writer.WriteValue(this.Corner);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_1);
		__writer.WriteValue(this.Size);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_2);
		__writer.WriteValue(this.Origin);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_3);
		__writer.Write(this.Depth);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_4);
		__writer.WriteScalar(this.Blends);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_5);
		__writer.Write(this.Picture);
	}

	/// <summary>
	/// Only Picture can hold a nested node. The other five members, including the nullable enum
	/// Depth, are plain values and are not visited.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument(SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_5, this.Picture);
	}

	private void __StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument(SuperMetroid.Core.IStateGraphVisitor __visitor) { __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument(__visitor); }
    /// <summary>
    /// Used for object initializers and JSON deserialisation. The required members must be supplied
    /// there.
    /// </summary>
    public InstalledSheetFrameDocument() { }
    /// <summary>
    /// SetsRequiredMembers lets the registry's read delegate construct with new and no initializer.
    /// </summary>
    [SetsRequiredMembers]
	private InstalledSheetFrameDocument(SuperMetroid.Core.IStateGraphReader __reader, SuperMetroid.Core.StateGraphRestore __restore)
	{
		// The reader is handed the instance before any field is read. The restore argument is not
		// used in this body.
		__reader.Created(this);
		__reader.Fields(6);
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_0);
		this.Corner = __reader.Read<SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.ImagePixels>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_1);
		this.Size = __reader.Read<SuperMetroid.Core.Spatial.Extent16<SuperMetroid.Core.Spatial.ImagePixels>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_2);
		this.Origin = __reader.Read<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.ImagePixels>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_3);
		// Depth is read as a nullable ActorDepth, matching how it was written, so a missing depth
		// is restored as null rather than as an enum value.
		this.Depth = __reader.Read<System.Nullable<SuperMetroid.Core.Assets.ActorDepth>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_4);
		this.Blends = __reader.ReadScalar<System.Boolean>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_5);
		this.Picture = __reader.Read<SuperMetroid.AssetExtraction.Artwork.InstalledPictureReferenceDocument>();
	}

	void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry) { __StateRegister(__registry); }

	/// <summary>
	/// Begin returning false means this type has already begun registration, so the rest is
	/// skipped. Otherwise the node and its three delegates are added first, followed by the spatial
	/// types and then ActorDepth, which is registered as an enum under its full name.
	/// </summary>
	internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument))) return;
		__registry.Node<SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument(__writer), static __reader => new SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument(__visitor));
		SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.ImagePixels>.__StateRegister(__registry);
		SuperMetroid.Core.Spatial.Extent16<SuperMetroid.Core.Spatial.ImagePixels>.__StateRegister(__registry);
		SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.ImagePixels>.__StateRegister(__registry);
		__registry.Enum<SuperMetroid.Core.Assets.ActorDepth>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Assets.ActorDepth"), false);
	}

	/// <summary>
	/// Each marker pairs the type name with a member name. Marker n is the nth field written and
	/// read, so these lists must change together with the count passed to Fields.
	/// </summary>
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument", "Corner");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_1 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument", "Size");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_2 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument", "Origin");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_3 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument", "Depth");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_4 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument", "Blends");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetFrameDocument_5 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument", "Picture");
}
