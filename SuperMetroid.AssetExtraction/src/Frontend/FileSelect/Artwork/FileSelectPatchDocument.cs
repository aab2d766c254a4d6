using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;

/// <summary>One logical file-select patch in character cell coordinates.</summary>
[StateGraph]
public sealed partial record FileSelectPatchCellDocument
{
	/// <summary>Gets the patch X location in 8-pixel cells.</summary>
	[StateGraph]
	public required int X { get; init; }

	/// <summary>Gets the patch Y location in 8-pixel cells.</summary>
	[StateGraph]
	public required int Y { get; init; }

	/// <summary>Gets the macro-cell indices within the patch's source sheet.</summary>
	[StateGraph]
	public required MapPresentationCell Cell { get; init; }

	/// <summary>Gets the patch offset in 8-pixel cells.</summary>
	[JsonIgnore]
	public Position16<CharacterCells> Offset => new(X, Y);

	/// <summary>
	/// The state graph builds records through this empty constructor. X, Y and Cell are required,
	/// so any other caller must set all three in an initializer. Offset is derived from X and Y and
	/// is kept out of JSON.
	/// </summary>
	[StateGraphConstructor]
	public FileSelectPatchCellDocument() {}
}

/// <summary>Pixel-perfect logical file-select patches read from the assembled ROM.</summary>
[StateGraph]
public sealed partial record FileSelectPatchDocument
{
	/// <summary>Gets every read-only logical patch cell.</summary>
	[StateGraph]
	public required FileSelectPatchCellDocument[] Cells { get; init; }

	/// <summary>
	/// Cells is required, so an initializer must always supply an array. Nothing here rejects an
	/// empty array or duplicate cells.
	/// </summary>
	[StateGraphConstructor]
	public FileSelectPatchDocument() {}
}
