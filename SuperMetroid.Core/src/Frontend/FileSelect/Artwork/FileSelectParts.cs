/*
 * Turns file-select artwork choices into frame name strings, and lists the borders and anchors the
 * file select uses in a fixed order. Most names are built by putting a fixed "FileSelect." prefix
 * plus a part kind in front of a name looked up in the FileSelectPresentationDefinitions tables.
 * Callers such as the page renderer ask for a frame name per part and place it themselves, so
 * these members only name frames and never position them.
 */
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect.Artwork;

public static partial class FileSelectParts
{
    /// <summary>
    /// The background is the one frame whose name is a fixed constant rather than built from a
    /// lookup table.
    /// </summary>
    public const string BackgroundFrame = "FileSelect.Background";
    public static string PageName(FileSelectPage page) => FileSelectPresentationDefinitions.PageNames[page];
    public static string PatchName(FileSelectPatch patch) => FileSelectPresentationDefinitions.PatchNames[patch];
    public static string BorderSpriteName(FileSelectBorder border) => FileSelectPresentationDefinitions.BorderSpriteNames[border];
    /// <summary>
    /// For example, a page whose table name is N gives the frame "FileSelect.Page.N"; PatchFrame
    /// and LetterFrame follow the same prefix-plus-name pattern.
    /// </summary>
    public static string PageFrame(FileSelectPage page) => "FileSelect.Page." + PageName(page);
    /// <summary>
    /// The digit is checked against the inclusive range 0 to 9 before it becomes part of the name,
    /// so callers must split numbers into single digits first.
    /// </summary>
    public static string DigitFrame(int digit) => $"FileSelect.Digit.{Ensure.BetweenInclusive(0, 9, digit, nameof(digit))}";
    public static string LetterFrame(SaveSlot slot) => "FileSelect.Letter." + FileSelectPresentationDefinitions.SlotLetterNames[slot];
    public static string PatchFrame(FileSelectPatch patch) => "FileSelect.Patch." + PatchName(patch);
    /// <summary>
    /// Each tank has only two frames, chosen by whether it is filled.
    /// </summary>
    public static string TankFrame(bool filled) => filled ? "FileSelect.Tank.Filled" : "FileSelect.Tank.Empty";
    internal static string HelmetSpriteName(FileSelectHelmetFrame frame) => FileSelectPresentationDefinitions.HelmetSpriteNames[frame];

    /// <summary>The three page borders the menu draws, then the border pieces captured from the home page, top to bottom.</summary>
    public static IReadOnlyList<FileSelectBorder> Borders { get; } =
    [
        FileSelectBorder.Main,
        FileSelectBorder.Copy,
        FileSelectBorder.Clear,
        FileSelectBorder.Header,
        FileSelectBorder.Description,
        FileSelectBorder.LeftDescription,
        FileSelectBorder.RightDescription,
        FileSelectBorder.LowerDescription,
    ];

    /// <summary>The four places the pages name a slot's letter, then the six places the file select draws its moving parts.</summary>
    public static IReadOnlyList<FileSelectAnchor> Anchors { get; } =
    [
        FileSelectAnchor.CopyDestinationSource,
        FileSelectAnchor.CopyConfirmSource,
        FileSelectAnchor.CopyConfirmDestination,
        FileSelectAnchor.ClearConfirmSource,
        FileSelectAnchor.Cursor,
        FileSelectAnchor.Selection,
        FileSelectAnchor.MissileCount,
        FileSelectAnchor.Copy,
        FileSelectAnchor.Copying,
        FileSelectAnchor.AreYouSure,
    ];
}
