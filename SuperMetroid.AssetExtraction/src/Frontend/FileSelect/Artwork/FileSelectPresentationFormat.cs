using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;

/// <summary>Fixed file-select contract from the ROM decoders through website presentation.</summary>
[StateGraph]
public static partial class FileSelectPresentationFormat
{
	/// <summary>Gets the file-select map JSON format version.</summary>
	public const int Version = 4;

	/// <summary>Gets the web-root relative asset-described file-select map.</summary>
	public const string FileName = "file-select.json";

	/// <summary>Gets the explicit file-select artwork JSON format version.</summary>
	public const int ArtworkVersion = 1;

	/// <summary>Gets the web-root relative asset-described file-select artwork document.</summary>
	public const string ArtworkFileName = "file-select-artwork.json";

	/// <summary>Gets the fixed SNES background page width in pixels.</summary>
	public const int PageWidthPixels = 256;

	/// <summary>Gets the fixed SNES background page height in pixels.</summary>
	public const int PageHeightPixels = 256;

	/// <summary>Gets the fixed number of logical cells per page row.</summary>
	public const int PageColumns = 32;

	/// <summary>Gets the fixed number of logical cell rows per page.</summary>
	public const int PageRows = 32;

	/// <summary>Gets one logical 1024-cell background page.</summary>
	public static Extent16<CharacterCells> PageSize => new(PageColumns, PageRows);

	/// <summary>Gets the fixed number of logical cells on a page.</summary>
	public const int CellCount = PageColumns * PageRows;

	/// <summary>Gets the number of 8×8 catalog cells per page side and fixed map output size.</summary>
	public const int CharacterColumns = 32;

	/// <summary>Gets the number of 8×8 catalog cell rows per page and fixed map output size.</summary>
	public const int CharacterRows = 32;

	/// <summary>Gets the atlas key and footer label for both logical pages.</summary>
	public const string BackgroundPageName = "Background";

	/// <summary>
	/// Each value is the nameof of its own key, so Header maps to "Header". The exported name
	/// therefore follows the C# member name, and renaming a member renames it in every generated
	/// file. BorderName looks names up only in this table, so a new FileSelectBorder value needs an
	/// entry here before it can be named. Border sprite names come from
	/// FileSelectParts.BorderSpriteName, not from this table.
	/// </summary>
	private static readonly IReadOnlyDictionary<FileSelectBorder, string> BorderNames =
		new Dictionary<FileSelectBorder, string>
		{
			[FileSelectBorder.Main] = nameof(FileSelectBorder.Main),
			[FileSelectBorder.Copy] = nameof(FileSelectBorder.Copy),
			[FileSelectBorder.Clear] = nameof(FileSelectBorder.Clear),
			[FileSelectBorder.Header] = nameof(FileSelectBorder.Header),
			[FileSelectBorder.Description] = nameof(FileSelectBorder.Description),
			[FileSelectBorder.LeftDescription] = nameof(FileSelectBorder.LeftDescription),
			[FileSelectBorder.RightDescription] = nameof(FileSelectBorder.RightDescription),
			[FileSelectBorder.LowerDescription] = nameof(FileSelectBorder.LowerDescription)
		};

	/// <summary>
	/// This table is built the same way as BorderNames: Cursor maps to "Cursor", and likewise for
	/// all ten anchors. AnchorName looks names up only here, so any anchor added to
	/// FileSelectParts.Anchors needs a matching entry. Because each name is the nameof of a
	/// distinct enum member, no two anchors can share a name.
	/// </summary>
	private static readonly IReadOnlyDictionary<FileSelectAnchor, string> AnchorNames =
		new Dictionary<FileSelectAnchor, string>
		{
			[FileSelectAnchor.CopyDestinationSource] = nameof(FileSelectAnchor.CopyDestinationSource),
			[FileSelectAnchor.CopyConfirmSource] = nameof(FileSelectAnchor.CopyConfirmSource),
			[FileSelectAnchor.CopyConfirmDestination] = nameof(FileSelectAnchor.CopyConfirmDestination),
			[FileSelectAnchor.ClearConfirmSource] = nameof(FileSelectAnchor.ClearConfirmSource),
			[FileSelectAnchor.Cursor] = nameof(FileSelectAnchor.Cursor),
			[FileSelectAnchor.Selection] = nameof(FileSelectAnchor.Selection),
			[FileSelectAnchor.MissileCount] = nameof(FileSelectAnchor.MissileCount),
			[FileSelectAnchor.Copy] = nameof(FileSelectAnchor.Copy),
			[FileSelectAnchor.Copying] = nameof(FileSelectAnchor.Copying),
			[FileSelectAnchor.AreYouSure] = nameof(FileSelectAnchor.AreYouSure)
		};

	/// <summary>Gets the complete logical sequence of file-select background pages.</summary>
	public static IReadOnlyList<FileSelectPage> Pages { get; } = FileSelectLayout.Pages;

	/// <summary>Gets the complete logical sequence of independent file-select patches.</summary>
	public static IReadOnlyList<FileSelectPatch> Patches { get; } = FileSelectLayout.Patches;

	/// <summary>Gets the logical border captures from the file-select home page.</summary>
	public static IReadOnlyList<FileSelectBorder> Borders { get; } = FileSelectParts.Borders;

	/// <summary>Gets the logical dynamic anchors from the file-select page catalog.</summary>
	public static IReadOnlyList<FileSelectAnchor> Anchors { get; } = FileSelectParts.Anchors;

	/// <summary>Gets one stable border presentation name.</summary>
	public static string BorderName(FileSelectBorder border) => Ensure.Listed(BorderNames, border, nameof(border));

	/// <summary>Gets one stable runtime-anchor presentation name.</summary>
	public static string AnchorName(FileSelectAnchor anchor) => Ensure.Listed(AnchorNames, anchor, nameof(anchor));

	/// <summary>Gets every exact file-select sprite source emitted by the asset format.</summary>
	public static IEnumerable<string> SpriteNames =>
		[.. Borders.Select(FileSelectParts.BorderSpriteName), .. MenuMissileFrames.Names,
			.. FileSelectHelmetAnimation.Turn.Select(FileSelectParts.HelmetSpriteName)];

	/// <summary>Gets every logical file-select sprite-sheet frame, including copy-arrow alternatives.</summary>
	public static IEnumerable<string> SheetFrames =>
		SpriteNames.Concat(FileCopyArrowDefinitions.Shapes.Select(FileCopyArrowDefinitions.FrameName));
}
