/*
 * Resolves file-select placement data, given once at construction, into positions and sprite
 * draws. Slot and CursorPosition look up an item in a page's list through Ensure.Listed. Slot
 * chooses the list with a switch, while CursorPosition goes through a lazily built table of
 * per-page delegates. The draw methods get a sprite name for the border, missile frame or helmet
 * frame and fetch it from the sheet. They add it to the screen sprites at an anchor with standard
 * shading.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.FileSelect.Artwork;

public sealed partial class FileSelectPresentation
{
	private readonly FileSelectPlacements placements;

	internal FileSelectPresentation(FileSelectPlacements placements)
	{
		this.placements = placements;
	}

	public int CursorFrameDuration => placements.CursorFrameDuration;
	public int HelmetFrameDuration => placements.HelmetFrameDuration;

	internal FileSelectSlotFieldDocument Slot(FileSelectCursorPage page, SaveSlot slot)
	{
		// An undefined page value throws ArgumentOutOfRangeException here instead of picking
		// either slot list.
		var slots = page switch
		{
			FileSelectCursorPage.Main => placements.MainSlots,
			FileSelectCursorPage.DataManagement => placements.DataSlots,
			_ => throw new System.ArgumentOutOfRangeException(nameof(page), page, "Undefined file-select page."),
		};
		return Ensure.Listed(slots, slot, nameof(slot));
	}

	internal Position16<PlanePixels> DynamicAnchor(FileSelectAnchor anchor) => placements.DynamicAnchors[anchor];

	/// <summary>
	/// Built on first read and cached in the property's backing field through ??=, so later calls
	/// reuse the same table and delegates.
	/// </summary>
	private IdentityTable<FileSelectCursorPage, System.Func<FileSelectItem, Offset16<ScreenPixels>>> CursorAnchors =>
		field ??= new IdentityTable<FileSelectCursorPage, System.Func<FileSelectItem, Offset16<ScreenPixels>>>(
			new Dictionary<FileSelectCursorPage, System.Func<FileSelectItem, Offset16<ScreenPixels>>>
			{
				[FileSelectCursorPage.Main] = item => Ensure.Listed(placements.MainCursorAnchors, item, nameof(item)),
				[FileSelectCursorPage.DataManagement] = item => Ensure.Listed(placements.DataCursorAnchors, item, nameof(item)),
			});

	/// <summary>
	/// Two steps: the page selects a delegate, then that delegate looks the item up in the page's
	/// own anchor list.
	/// </summary>
	internal Offset16<ScreenPixels> CursorPosition(FileSelectCursorPage page, FileSelectItem item) => CursorAnchors[page](item);

	/// <summary>
	/// This overload serves the yes/no prompt, which has its own anchor list and ignores the page.
	/// </summary>
	internal Offset16<ScreenPixels> CursorPosition(YesNoChoice answer)
		=> Ensure.Listed(placements.ConfirmationCursorAnchors, answer, nameof(answer));

	internal void DrawBorder(ScreenSprites screenSprites, SpriteSheet sheet, FileSelectBorder border)
		=> screenSprites.AddImage(
			sheet.Frame(FileSelectParts.BorderSpriteName(border)),
			placements.BorderAnchors[border],
			PictureShading.Standard);

	/// <summary>
	/// Static because the caller passes the anchor, for example from CursorPosition; no placement
	/// data is read.
	/// </summary>
	internal static void DrawCursor(ScreenSprites screenSprites, SpriteSheet sheet, MenuMissileFrame frame, Offset16<ScreenPixels> anchor)
		=> screenSprites.AddImage(
			sheet.Frame(MenuMissileFrames.Name(frame)),
			anchor,
			PictureShading.Standard);

	/// <summary>
	/// The anchor depends only on the slot and the image only on the frame, so every slot animates
	/// through the same frames at its own spot.
	/// </summary>
	internal void DrawHelmet(
		ScreenSprites screenSprites,
		SpriteSheet sheet,
		FileSelectHelmetFrame frame,
		SaveSlot slot)
		=> screenSprites.AddImage(
			sheet.Frame(FileSelectParts.HelmetSpriteName(frame)),
			Ensure.Listed(placements.HelmetAnchors, slot, nameof(slot)),
			PictureShading.Standard);
}
