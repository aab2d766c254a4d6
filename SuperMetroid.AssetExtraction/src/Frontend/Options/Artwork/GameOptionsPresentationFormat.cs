/*
 * Collects the constants and fixed lists of the options-menu artwork format: the version, the two
 * output file names, the background page name, the screens, the toggles and the three menu pages
 * with their names. SheetFrames builds the sheet frame names by mapping each menu page to its
 * heading sprite name and then appending the missile frame names. MenuName passes a page and the
 * name table to Ensure.Listed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Frontend.Options.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

public static partial class GameOptionsPresentationFormat
{
    public const int Version = 3;
    public const string FileName = "options-menu.json";
    public const string ArtworkFileName = "options-menu-artwork.json";
    public const string BackgroundPageName = "Background";

    internal static string MenuName(GameOptionsPage page) => Ensure.Listed(MenuNames, page, nameof(page));

    /// <summary>
    /// This is recomputed on every access and evaluated lazily, so the heading names come first in
    /// MenuPages order (Primary, Controller, Special), followed by the missile frames.
    /// </summary>
    public static IEnumerable<string> SheetFrames =>
        MenuPages.Select(GameOptionsNames.HeadingSpriteName).Concat(MenuMissileFrames.Names);

    /// <summary>
    /// Holds the same list reference as GameOptionsScreen.All.
    /// </summary>
    public static IReadOnlyList<GameOptionsScreen> Tilemaps { get; } = GameOptionsScreen.All;
    public static IReadOnlyList<GameOptionsToggle> Toggles { get; } =
        Ensure.EveryMemberOnce([GameOptionsToggle.IconCancel, GameOptionsToggle.Moonwalk]);
    internal static IReadOnlyList<GameOptionsPage> MenuPages { get; } = Ensure.EveryMemberOnce([
        GameOptionsPage.Primary,
        GameOptionsPage.Controller,
        GameOptionsPage.Special,
    ]);
    static readonly IReadOnlyDictionary<GameOptionsPage, string> MenuNames = new Dictionary<GameOptionsPage, string> {
        [GameOptionsPage.Primary] = "Primary",
        [GameOptionsPage.Controller] = "Controller",
        [GameOptionsPage.Special] = "Special",
    };
}
