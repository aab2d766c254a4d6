using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// A folder of installed sheets.
/// </summary>
/// <param name="Directory">Absolute path of the folder.</param>
/// <param name="Sheets">The installed sheets, in the order they were given.</param>
internal sealed partial record InstalledSheetFamily(string Directory, IReadOnlyList<NamedInstalledSheet> Sheets)
    : IStateGraphNode
{
    /// <summary>
    /// Installs a whole set of composed sheets at once: each sheet is a whole
    /// <see cref="InstalledSheetConversion.Install"/>, and the sheets share none of their mutable
    /// state, so they install in parallel. Result order equals <paramref name="sheets"/> order
    /// regardless of completion order.
    /// </summary>
    internal static InstalledSheetFamily Install(
        string directory, IReadOnlyList<NamedComposedSheet> sheets)
    {
        // Checked before Count sizes the array.
        Ensure.NotNull(sheets);

        // Each iteration writes only its own slot of this preallocated array, so no locking is
        // needed and results keep input order.
        NamedInstalledSheet[] installed = new NamedInstalledSheet[sheets.Count];
        // An exception in any iteration is rethrown after the loop, wrapped in an
        // AggregateException.
        Parallel.For(0, sheets.Count, index =>
        {
            ComposedSpriteSheet sheet = Ensure.NotNull(sheets[index].Sheet);
            installed[index] = new NamedInstalledSheet(
                sheets[index].Name,
                InstalledSheetConversion.Install(
                    sheet.Manifest, sheet.Size, sheet.Pixels, sheet.Inks)
                with
                {
                    // Install is not passed ShownWhole, so it is copied from the composed sheet
                    // onto the result.
                    ShownWhole = sheet.ShownWhole,
                });
        });
        return new InstalledSheetFamily(directory, installed);
    }

    /// <summary>The name of the folder itself.</summary>
    internal string DirectoryName =>
        Path.GetFileName(Path.TrimEndingDirectorySeparator(Path.GetFullPath(Directory)));
}
