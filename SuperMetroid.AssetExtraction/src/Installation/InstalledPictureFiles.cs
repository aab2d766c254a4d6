using System;
using System.IO;
using System.Linq;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// A content root's own picture-named files, beside the picture store the installation wrote. The
/// picture store is the one legitimate holder of pictures; anything the root holds by that name outside
/// it is an accident.
/// </summary>
internal static partial class InstalledPictureFiles
{
	/// <summary>
	/// What file extension an installed picture carries, so that the files written beside the store by
	/// accident are told apart by name alone.
	/// </summary>
	private const String PictureExtension = ".png";

	/// <summary>
	/// How the rest of the root is searched: through every folder of it and every file whatever its
	/// attributes, failing rather than skipping a folder the system will not enter, and matching names
	/// without regard to case.
	/// </summary>
	private static readonly EnumerationOptions EveryFile = new()
	{
		RecurseSubdirectories = true,
		IgnoreInaccessible = false,
		AttributesToSkip = FileAttributes.None,
		MatchCasing = MatchCasing.CaseInsensitive
	};

	/// <summary>
	/// Throws when the content root holds a picture-named file outside the picture store, naming each such
	/// file relative to the root.
	/// </summary>
	internal static void RequireOnlyStorePictures(String content)
	{
		ArgumentException.ThrowIfNullOrWhiteSpace(content);

		// The root is normalised and trimmed so that the store path built from it compares equal
		// to GetDirectoryName output.
		var root = Path.TrimEndingDirectorySeparator(Path.GetFullPath(content));
		var store = Path.Combine(root, "pictures");
		// The extension is checked again exactly after the pattern match. Only files directly
		// inside the store pass. A picture in a subfolder of the store counts as stray. The
		// ordinal sort keeps the message the same from run to run.
		var alien = Directory.EnumerateFiles(root, "*" + PictureExtension, EveryFile)
			.Where(path => String.Equals(Path.GetExtension(path), PictureExtension, StringComparison.OrdinalIgnoreCase))
			.Where(path => !String.Equals(Path.GetDirectoryName(path), store, StringComparison.OrdinalIgnoreCase))
			.Select(path => Path.GetRelativePath(root, path))
			.Order(StringComparer.Ordinal)
			.ToArray();

		// A root with no stray pictures passes. A folder that cannot be entered throws from the
		// enumeration instead.
		if (alien.Length > 0)
		{
			throw new InvalidDataException(
				$"The installation's content {root} holds {alien.Length} picture file(s) outside its picture store {store}, " +
				$"none of them an installed picture: {String.Join(", ", alien)}.");
		}
	}
}
