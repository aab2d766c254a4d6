/*
 * Fixes the file name and JSON shape that both writing and reading use, so the two sides always
 * agree.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Text file shape for the boss and intro overreads.</summary>
internal static partial class BossAndIntroOverreadFormat
{
	/// <summary>
	/// Services rejects any file whose stored version differs from this value.
	/// </summary>
	internal const int Version = 3;
	internal const string FileName = "boss-intro-overreads.json";

	/// <summary>
	/// Reading throws on any unknown property and matches property names regardless of case.
	/// </summary>
	internal static readonly JsonSerializerOptions JsonOptions = new()
	{
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		PropertyNameCaseInsensitive = true,
		WriteIndented = false,
		UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
		RespectNullableAnnotations = true,
		TypeInfoResolver = InstalledDocumentElements.Resolver,
		RespectRequiredConstructorParameters = true,
	};
}
