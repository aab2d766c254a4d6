namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid.Core;

/// <summary>
/// Sheet is the file name without extension inside the Family folder.
/// </summary>
internal sealed partial record InstalledSheetManifest(
	string Family,
	string Sheet,
	InstalledSheetDocument Document
);
