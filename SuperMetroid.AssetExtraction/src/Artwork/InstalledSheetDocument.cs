/*
 * Holds one installed sheet: a format version, a pixel size, an optional backdrop document,
 * optional named shades, the named frames and an optional blank list. It can be stored as JSON or
 * in the state graph. For the state graph, the writer emits six named fields in a fixed order, and
 * the private reader constructor reads them back in that same order. The visitor reports the four
 * members that can hold nested data as children. __StateRegister gives these three routines to the
 * registry as delegates, then registers the size type, both dictionary shapes and the string array
 * that the fields use.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

public sealed partial record InstalledSheetDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required Extent16<ImagePixels> Size { get; init; }
    /// <summary>
    /// When Backdrop, Shades or Blank is null, it is left out of the JSON rather than written as
    /// null. Version, Size and Frames carry no such attribute, so they are written even when empty.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public InstalledColourKeyDocument? Backdrop { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Dictionary<string, InstalledSheetShadeDocument>? Shades { get; init; }
    /// <summary>
    /// Required and not nullable, unlike Shades, so any object initializer must set it, even if
    /// only to an empty dictionary.
    /// </summary>
    public required Dictionary<string, InstalledSheetFrameDocument> Frames { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string[]? Blank { get; init; }

	/// <summary>
	/// The registry's write delegate calls this; it only forwards to the own-field writer below.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument(SuperMetroid.Core.IStateGraphWriter __writer) { __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument(__writer); }

	/// <summary>
	/// The order of these pairs is the stored layout. The reader constructor expects the same
	/// markers in the same sequence, so adding, removing or reordering a member here must be
	/// mirrored there and in the count passed to Fields.
	/// </summary>
	private void __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument(SuperMetroid.Core.IStateGraphWriter __writer)
	{
		__writer.Fields(6);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_0);
		// Version and Size are written inline with WriteScalar and WriteValue. The four remaining
		// members go through Write, which is handed null when an optional member is absent.
		__writer.WriteScalar(this.Version);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_1);
		__writer.WriteValue(this.Size);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_2);
		__writer.Write(this.Backdrop);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_3);
		__writer.Write(this.Shades);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_4);
		__writer.Write(this.Frames);
		__writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_5);
		__writer.Write(this.Blank);
	}

	/// <summary>
	/// Version and Size are plain values with no nested nodes, so they are skipped. The other four
	/// are passed on as they stand, nulls included.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument(SuperMetroid.Core.IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_2, this.Backdrop);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_3, this.Shades);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_4, this.Frames);
		__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_5, this.Blank);
	}

	private void __StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument(SuperMetroid.Core.IStateGraphVisitor __visitor) { __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument(__visitor); }
    /// <summary>
    /// Used for object initializers and JSON deserialisation, where the required members must be
    /// supplied by the caller.
    /// </summary>
    public InstalledSheetDocument() { }
    /// <summary>
    /// SetsRequiredMembers lets the registry's read delegate call this constructor with new and no
    /// initializer, because the compiler then treats every required member as set here.
    /// </summary>
    [SetsRequiredMembers]
	private InstalledSheetDocument(SuperMetroid.Core.IStateGraphReader __reader, SuperMetroid.Core.StateGraphRestore __restore)
	{
		// The reader receives this instance before any field is read, so it already holds the
		// object while the children are restored.
		__reader.Created(this);
		// Reads in exactly the order __StateWriteOwn writes. The restore argument is not used in
		// this body.
		__reader.Fields(6);
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_0);
		this.Version = __reader.ReadScalar<int>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_1);
		this.Size = __reader.Read<SuperMetroid.Core.Spatial.Extent16<SuperMetroid.Core.Spatial.ImagePixels>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_2);
		this.Backdrop = __reader.Read<SuperMetroid.AssetExtraction.Artwork.InstalledColourKeyDocument>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_3);
		this.Shades = __reader.Read<System.Collections.Generic.Dictionary<string, SuperMetroid.AssetExtraction.Artwork.InstalledSheetShadeDocument>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_4);
		this.Frames = __reader.Read<System.Collections.Generic.Dictionary<string, SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument>>();
		__reader.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_5);
		this.Blank = __reader.Read<System.String[]>();
	}

	void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry) { __StateRegister(__registry); }

	/// <summary>
	/// Begin returning false means this type has already begun registration, so a second call does
	/// nothing, whether it is made directly or through another type's registration.
	/// </summary>
	internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument))) return;
		// Binds the stored name to the write, read and visit delegates. The read delegate passes
		// default for the restore argument.
		__registry.Node<SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument(__writer), static __reader => new SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument(__visitor));
		// Next come the types the fields rely on: the Size value type, the shade and frame
		// dictionaries keyed by string, and the string array used by Blank.
		SuperMetroid.Core.Spatial.Extent16<SuperMetroid.Core.Spatial.ImagePixels>.__StateRegister(__registry);
		__registry.Dictionary<System.String, SuperMetroid.AssetExtraction.Artwork.InstalledSheetShadeDocument>();
		__registry.Dictionary<System.String, SuperMetroid.AssetExtraction.Artwork.InstalledSheetFrameDocument>();
		__registry.Array<System.String>();
	}

	/// <summary>
	/// Each marker pairs the declaring type's full name with a member name as literal strings, so
	/// renaming a property leaves its stored name unchanged. Marker n matches the nth field written
	/// and read.
	/// </summary>
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument", "Version");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_1 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument", "Size");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_2 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument", "Backdrop");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_3 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument", "Shades");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_4 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument", "Frames");
	private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_InstalledSheetDocument_5 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Artwork.InstalledSheetDocument", "Blank");
}
