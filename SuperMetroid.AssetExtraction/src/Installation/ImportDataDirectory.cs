using System;
using System.IO;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// Where a component's import data lives beside its content directory. One name, one holder.
/// </summary>
public static partial class ImportDataDirectory
{
	/// <summary>
	/// The import data directory of the given component directory: an "import-data" directory in the
	/// component directory's parent, holding one directory per component directory's name.
	/// </summary>
	public static String Of(String componentDirectory)
	{
		ArgumentException.ThrowIfNullOrWhiteSpace(componentDirectory);

		// Trimming the trailing separator keeps GetFileName from returning empty: "/inst/rooms/"
		// gives "/inst/import-data/rooms".
		var content = Path.TrimEndingDirectorySeparator(Path.GetFullPath(componentDirectory));
		// A filesystem root such as "/" has no parent, so it is rejected.
		var installation = Path.GetDirectoryName(content) ?? throw new ArgumentException(
			$"Component directory {componentDirectory} has no content directory above it.", nameof(componentDirectory));

		return Path.Combine(installation, "import-data", Path.GetFileName(content));
	}
}
