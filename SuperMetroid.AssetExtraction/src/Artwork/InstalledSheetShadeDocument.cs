/*
 * Describes a sheet's shading as colour substitutions plus a blend flag. The flag is left out of
 * written JSON when false.
 */
namespace SuperMetroid.AssetExtraction.Artwork;

using System.Text.Json.Serialization;
using SuperMetroid.Core;

public sealed partial record InstalledSheetShadeDocument
{
	public required InstalledColourSubstitutionDocument[] Substitutions { get; init; }

	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
	public bool Blends { get; init; }
}
