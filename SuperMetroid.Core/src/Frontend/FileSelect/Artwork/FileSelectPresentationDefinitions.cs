/*
 * Fixed lookup tables that map file-select enums to strings: slot letters, helmet frame sprite
 * names, page names, patch names and border sprite names. Each table is a static readonly
 * IdentityTable built from a dictionary literal when the class is first used, and it then stays
 * unchanged. Keys are enum members, so each table holds one entry per member it lists. A public
 * digit count sits beside them.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.FileSelect.Artwork;

public static partial class FileSelectPresentationDefinitions
{
	/// <summary>
	/// Public const, so its value is copied into calling assemblies at build time; changing it
	/// means rebuilding them.
	/// </summary>
	public const int DigitCount = 10;

	/// <summary>
	/// Lists exactly A, B and C, so only these three slots have letters here.
	/// </summary>
	internal static readonly IdentityTable<SaveSlot, string> SlotLetterNames = new(
		new Dictionary<SaveSlot, string>
		{
			[SaveSlot.A] = "A",
			[SaveSlot.B] = "B",
			[SaveSlot.C] = "C",
		});

	/// <summary>
	/// All eight names share the "Helmet." prefix. A mistyped string still compiles, because
	/// nothing here checks it against the sprite sheet.
	/// </summary>
	internal static readonly IdentityTable<FileSelectHelmetFrame, string> HelmetSpriteNames = new(
		new Dictionary<FileSelectHelmetFrame, string>
		{
			[FileSelectHelmetFrame.TurnedAway] = "Helmet.TurnedAway",
			[FileSelectHelmetFrame.Turning] = "Helmet.Turning",
			[FileSelectHelmetFrame.ShineLeft] = "Helmet.ShineLeft",
			[FileSelectHelmetFrame.ShineLeftOfMiddle] = "Helmet.ShineLeftOfMiddle",
			[FileSelectHelmetFrame.ShineRightOfMiddle] = "Helmet.ShineRightOfMiddle",
			[FileSelectHelmetFrame.ShineRight] = "Helmet.ShineRight",
			[FileSelectHelmetFrame.SparkleTall] = "Helmet.SparkleTall",
			[FileSelectHelmetFrame.SparkleWide] = "Helmet.SparkleWide",
		});

	/// <summary>
	/// Nine pages. Each name joins an activity (Main, Copy, Clear) to its step with a dot.
	/// </summary>
	internal static readonly IdentityTable<FileSelectPage, string> PageNames = new(
		new Dictionary<FileSelectPage, string>
		{
			[FileSelectPage.MainWithData] = "Main.WithData",
			[FileSelectPage.MainEmpty] = "Main.Empty",
			[FileSelectPage.CopySource] = "Copy.Source",
			[FileSelectPage.CopyDestination] = "Copy.Destination",
			[FileSelectPage.CopyConfirm] = "Copy.Confirm",
			[FileSelectPage.CopyCompleted] = "Copy.Completed",
			[FileSelectPage.ClearSelection] = "Clear.Selection",
			[FileSelectPage.ClearConfirm] = "Clear.Confirm",
			[FileSelectPage.ClearCompleted] = "Clear.Completed",
		});

	/// <summary>
	/// Only three patches, and unlike the sprite tables these names carry no dotted prefix.
	/// </summary>
	internal static readonly IdentityTable<FileSelectPatch, string> PatchNames = new(
		new Dictionary<FileSelectPatch, string>
		{
			[FileSelectPatch.Energy] = "Energy",
			[FileSelectPatch.NoData] = "NoData",
			[FileSelectPatch.TimeColon] = "TimeColon",
		});

	/// <summary>
	/// Keyed by the same FileSelectBorder enum that indexes the border anchors used by DrawBorder.
	/// </summary>
	internal static readonly IdentityTable<FileSelectBorder, string> BorderSpriteNames = new(
		new Dictionary<FileSelectBorder, string>
		{
			[FileSelectBorder.Main] = "Border.Main",
			[FileSelectBorder.Copy] = "Border.Copy",
			[FileSelectBorder.Clear] = "Border.Clear",
			[FileSelectBorder.Header] = "Border.Header",
			[FileSelectBorder.Description] = "Border.Description",
			[FileSelectBorder.LeftDescription] = "Border.LeftDescription",
			[FileSelectBorder.RightDescription] = "Border.RightDescription",
			[FileSelectBorder.LowerDescription] = "Border.LowerDescription",
		});
}
