/*
 * Fixes the order in which rows appear on each options page and gives primary rows stable string
 * keys for JSON snapshots. The controller page order is built from the controller action order, so
 * the two stay in step. GameOptionsRow wraps a row from any of the three pages and reports which
 * page it belongs to.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Frontend.Options;

/// <summary>Order of main options rows. Adjust for new installed texts (e.g. extra language).</summary>
internal static partial class GameOptionsPageRows
{
	internal static readonly MenuRowOrder<GameOptionsPrimaryRow> Primary =
		new(
		[
			GameOptionsPrimaryRow.StartGame,
			GameOptionsPrimaryRow.EnglishText,
			GameOptionsPrimaryRow.JapaneseText,
			GameOptionsPrimaryRow.ControllerSettings,
			GameOptionsPrimaryRow.SpecialSettings
		]);

	/// <summary>
	/// Must stay above Controller, because static initializers in this file run in textual order
	/// and BuildControllerRowList reads this field.
	/// </summary>
	internal static readonly MenuRowOrder<ControllerAction> ControllerActions =
		new(
		[
			ControllerAction.Shoot,
			ControllerAction.Jump,
			ControllerAction.Dash,
			ControllerAction.ItemSelect,
			ControllerAction.ItemCancel,
			ControllerAction.AimUp,
			ControllerAction.AimDown
		]);

	internal static readonly MenuRowOrder<GameOptionsControllerRow> Controller =
		new([.. BuildControllerRowList()]);

	/// <summary>
	/// Yields one AssignsAction row per controller action in ControllerActions order, then Exit,
	/// then Reset; with the seven actions here that is nine rows, with Exit at index 7 and Reset at
	/// index 8.
	/// </summary>
	private static GameOptionsControllerRow[] BuildControllerRowList()
	{
		List<GameOptionsControllerRow> l = [];
		l.AddRange(ControllerActions.Select(static action => new GameOptionsControllerRow.AssignsAction(action)));
		l.Add(GameOptionsControllerRow.Exit.Instance);
		l.Add(GameOptionsControllerRow.Reset.Instance);
		return l.ToArray();
	}

	/// <summary>Order of special-rules rows.</summary>
	internal static readonly MenuRowOrder<GameOptionsSpecialRow> Special =
		new(
		[
			GameOptionsSpecialRow.IconCancel,
			GameOptionsSpecialRow.Moonwalk,
			GameOptionsSpecialRow.Exit
		]);
}

/// <summary>Stable keys for JSON snapshots of main options rows; extend when new installed texts appear.</summary>
internal static partial class GameOptionsPrimaryRowKeys
{
	/// <summary>
	/// Each key is written out as its own string rather than taken from the enum member name, so
	/// renaming a GameOptionsPrimaryRow member does not change the keys stored in snapshots.
	/// </summary>
	internal static InstalledKeys<GameOptionsPrimaryRow> Installed { get; } =
		new(new Dictionary<GameOptionsPrimaryRow, string>
		{
			[GameOptionsPrimaryRow.StartGame] = "StartGame",
			[GameOptionsPrimaryRow.EnglishText] = "EnglishText",
			[GameOptionsPrimaryRow.JapaneseText] = "JapaneseText",
			[GameOptionsPrimaryRow.ControllerSettings] = "ControllerSettings",
			[GameOptionsPrimaryRow.SpecialSettings] = "SpecialSettings"
		});
}

public abstract partial record GameOptionsRow
{
	/// <summary>
	/// Private, so only the nested records can derive from GameOptionsRow, which keeps these three
	/// page cases the complete set.
	/// </summary>
	private GameOptionsRow()
	{
	}

	internal abstract GameOptionsPage Page { get; }

	/// <summary>Options root page row (text / load / specials).</summary>
	public sealed partial record OnPrimaryPage(GameOptionsPrimaryRow Row) : GameOptionsRow
	{
		internal override GameOptionsPage Page => GameOptionsPage.Primary;
	}

	/// <summary>Controller remapping page row.</summary>
	public sealed partial record OnControllerPage(GameOptionsControllerRow Row) : GameOptionsRow
	{
		internal override GameOptionsPage Page => GameOptionsPage.Controller;
	}

	/// <summary>Special rules page row.</summary>
	public sealed partial record OnSpecialPage(GameOptionsSpecialRow Row) : GameOptionsRow
	{
		internal override GameOptionsPage Page => GameOptionsPage.Special;
	}
}
