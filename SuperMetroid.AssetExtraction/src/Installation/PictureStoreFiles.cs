using System.Globalization;
using System.IO;
using System.Text.Json;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// The file layout of the picture store - names are public filenames, so they are fixed strings,
/// not parameters.
/// </summary>
public static partial class PictureStoreFiles
{
    /// <summary>The picture store folder's name.</summary>
    public const string DirectoryName = "pictures";

    /// <summary>The store's index file.</summary>
    public const string IndexFileName = "pictures.json";

    /// <summary>The page file for one page number (<c>pictures-0000.png</c>).</summary>
    public static string PageFile(int page) => PageName(page) + ".png";

    /// <summary>The recolour-region maps file inside a content folder.</summary>
    internal static string RecolourRegionMapsFile(string content) =>
        System.IO.Path.Combine(content, "recolour-regions", "pictures.regions");

    /// <summary>The blend maps file inside a content folder, beside the recolour maps.</summary>
    internal static string BlendMapsFile(string content) =>
        System.IO.Path.Combine(content, "blend-maps", "pictures.blendmap");

    /// <summary>
    /// D4 pads to at least four digits without truncating: page 7 gives pictures-0007, page 12345
    /// gives pictures-12345. The invariant culture keeps the digits independent of the machine's
    /// locale; a negative page would otherwise format with a minus sign.
    /// </summary>
    private static string PageName(int page) =>
        "pictures-" + Ensure.AtLeastZero(page, nameof(page)).ToString("D4", CultureInfo.InvariantCulture);
}
