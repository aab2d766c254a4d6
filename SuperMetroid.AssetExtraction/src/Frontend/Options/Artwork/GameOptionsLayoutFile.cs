/*
 * Turns Options artwork layout JSON into checked, typed cursor and heading placements. Extract
 * copies the heading anchors, cursor anchors and cursor frame duration from source artwork into a
 * placement document stamped with Version. Read parses that installed document and rejects any
 * other version. Presentation then checks that the menu names, per-page row names and point ranges
 * match the set that CursorRowsOn defines for each page. Only after that does it re-key the data
 * by page and by typed row, so the later dictionary lookups cannot miss.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Frontend.Options.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

using Point = Offset16<ScreenPixels>;

/// <summary>produces and reads the installed Options artwork layout JSON.</summary>
public static partial class GameOptionsLayoutFile {
  /// <summary>the installed layout document's version.</summary>
  public const int Version = 3;

  /// <summary>exits the Controller Configuration page.</summary>
  private const string ControllerExitRowKey = "Exit";

  /// <summary>returns the Controller Configuration page to its default assignments.</summary>
  private const string ControllerResetRowKey = "Reset";

  /// <summary>
  ///   reads the JSON layout half from source artwork. the output contains no tile or
  ///   palette bytes.
  /// </summary>
  internal static byte[] Extract(byte[] artwork) {
    var source = JsonAssetDocument.Read<GameOptionsPresentationDocument>(
      artwork, ArtworkJson.Options);
    // Only the placement fields are carried over, so the result is the layout alone, with Version
    // written in for Read to check.
    return JsonSerializer.SerializeToUtf8Bytes(
      new GameOptionsPlacementDocument {
        Version = Version,
        HeadingAnchors = source.HeadingAnchors,
        CursorAnchors = source.CursorAnchors,
        CursorFrameDuration = source.CursorFrameDuration
      }, AssetExtractionJson.Info<GameOptionsPlacementDocument>(ArtworkJson.Options));
  }

  /// <summary>parses installed layout JSON. an invalid file throws <see cref="InvalidDataException"/>.</summary>
  public static GameOptionsPresentation Read(Stream json) {
    GameOptionsPlacementDocument document;
    try {
      // A malformed document surfaces as JsonException here and is rethrown as
      // InvalidDataException, so callers handle one exception type.
      document = JsonAssetDocument.Read<GameOptionsPlacementDocument>(json, ArtworkJson.Options);
    } catch (JsonException ex) {
      throw new InvalidDataException("Invalid options layout JSON.", ex);
    }
    // A layout written under any other version is rejected outright rather than partly
    // interpreted.
    if (document.Version != Version)
      throw new InvalidDataException($"Options layout version must be {Version}.");
    return Presentation(
      document.HeadingAnchors, document.CursorAnchors, document.CursorFrameDuration);
  }

  /// <summary>
  ///   validates complete menu membership and converts names to typed row data.
  ///   every menu needs a heading anchor and exactly one named cursor anchor per row.
  /// </summary>
  internal static GameOptionsPresentation Presentation(
    Dictionary<string, Point> headingAnchors,
    Dictionary<string, Dictionary<string, Point>> cursorAnchors, int cursorFrameDuration) {
    var menuNames = GameOptionsPresentationFormat.MenuPages.Select(
      GameOptionsPresentationFormat.MenuName).ToArray();
    // Both dictionaries must name exactly the menus listed by MenuPages, no more and no fewer.
    RequireExactKeys(headingAnchors, menuNames, "options heading anchors");
    RequireExactKeys(cursorAnchors, menuNames, "options cursor anchors");
    // Zero or negative durations are refused, so each cursor frame lasts at least one update.
    if (cursorFrameDuration < 1)
      throw new InvalidDataException(
        "Options cursor frame duration must be at least one update.");

    foreach (var page in GameOptionsPresentationFormat.MenuPages) {
      var menu = GameOptionsPresentationFormat.MenuName(page);
      ValidatePoint(headingAnchors[menu], menu + " heading", maximumX: 255);
      var anchors = cursorAnchors[menu];
      // Each menu's cursor anchors must match that page's row names from CursorRowsOn, the same
      // list CursorAnchorsByRow later uses to look them up.
      RequireExactKeys(anchors, CursorRowsOn(page).Select(row => row.Name).ToArray(),
        "options " + menu + " cursor anchors");
      foreach (var anchor in anchors.Values)
        ValidatePoint(anchor, menu + " cursor", maximumX: 255);
    }

    // Heading anchors are re-keyed from menu name strings to GameOptionsPage values.
    return new GameOptionsPresentation(new GameOptionsPlacements {
      HeadingAnchors = GameOptionsPresentationFormat.MenuPages.ToDictionary(
        page => page, page => headingAnchors[GameOptionsPresentationFormat.MenuName(page)]),
      CursorAnchors = CursorAnchorsByRow(cursorAnchors),
      CursorFrameDuration = cursorFrameDuration
    });
  }

  /// <summary>
  /// Flattens every page's anchors into one map keyed by typed row. It relies on Presentation's
  /// checks, because the indexers here would throw on a missing name.
  /// </summary>
  private static Dictionary<GameOptionsRow, Point> CursorAnchorsByRow(
    Dictionary<string, Dictionary<string, Point>> cursorAnchors) {
    var result = new Dictionary<GameOptionsRow, Point>();
    foreach (var page in GameOptionsPresentationFormat.MenuPages) {
      var anchors = cursorAnchors[GameOptionsPresentationFormat.MenuName(page)];
      foreach (var row in CursorRowsOn(page))
        result.Add(row.Row, anchors[row.Name]);
    }
    return result;
  }

  /// <summary>
  /// Pairs each row's installed name with its typed row. Primary and Special rows take their names
  /// from key tables, and Controller rows take theirs from ControllerRowName.
  /// </summary>
  internal static IReadOnlyList<GameOptionsCursorRow> CursorRowsOn(GameOptionsPage page) => page switch {
    GameOptionsPage.Primary => [.. GameOptionsPageRows.Primary.Select(row => new GameOptionsCursorRow(
      GameOptionsPrimaryRowKeys.Installed.Of(row), new GameOptionsRow.OnPrimaryPage(row)))],
    GameOptionsPage.Controller => [.. GameOptionsPageRows.Controller.Select(row =>
      new GameOptionsCursorRow(ControllerRowName(row),
        new GameOptionsRow.OnControllerPage(row)))],
    GameOptionsPage.Special => [.. GameOptionsPageRows.Special.Select(row =>
      new GameOptionsCursorRow(GameOptionsSpecialRowKeys.Installed.Of(row),
        new GameOptionsRow.OnSpecialPage(row)))],
    _ => throw new ArgumentOutOfRangeException(nameof(page), page,
      "Options rows exist only on the three menu pages.")
  };

  /// <summary>
  /// Assignment rows are named by their action's installed key, while Exit and Reset use the fixed
  /// keys declared above.
  /// </summary>
  private static string ControllerRowName(GameOptionsControllerRow row) => row switch {
    GameOptionsControllerRow.AssignsAction assignment =>
      ControllerActionKeys.Installed.Of(assignment.Action),
    GameOptionsControllerRow.Exit => ControllerExitRowKey,
    GameOptionsControllerRow.Reset => ControllerResetRowKey,
    _ => throw new ArgumentOutOfRangeException(nameof(row), row,
      "Undefined controller-page row.")
  };

  private static void RequireExactKeys<T>(
    [System.Diagnostics.CodeAnalysis.NotNull] Dictionary<string, T>? values,
    string[] expected, string owner) {
    // A null dictionary or a wrong count fails here. With the counts equal, finding every expected
    // name below leaves no room for an extra key, provided the expected names are distinct.
    if (values is null || values.Count != expected.Length)
      throw new InvalidDataException($"{owner} requires exactly {expected.Length} named entries.");
    foreach (var name in expected)
      if (!values.ContainsKey(name)) throw new InvalidDataException(
        owner + " is missing " + name + ".");
  }

  private static void ValidatePoint(
    Point point, string owner, int maximumX) {
    // Casting Y to uint folds a negative value into a huge one, so one comparison rejects both
    // ends. For example, Y = -1 becomes 4294967295, which is greater than 255.
    if (point.X < 0 || point.X > maximumX || unchecked((uint)point.Y) > 255)
      throw new InvalidDataException(
        $"Options {owner} requires X=0..{maximumX} and Y=0..255.");
  }
}
