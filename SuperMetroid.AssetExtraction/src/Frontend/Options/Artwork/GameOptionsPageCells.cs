using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

/// <summary>
///   closed tilemap anchors and compiled uploads for exhaustive dynamic cells,
///   toggle glyph pairs, tile assets, and language palette uploads.
/// </summary>
public static partial class GameOptionsPageCells {
  /// <summary>locates the selected-or-unselected compiled glyph for one exact toggle row.</summary>
  public static GameOptionsToggleLayout IconCancel =>
    ToggleLayout(GameOptionsSpecialRow.IconCancel);

  /// <summary>locates the selected-or-unselected compiled glyph for the Moonwalk toggle row.</summary>
  public static GameOptionsToggleLayout Moonwalk =>
    ToggleLayout(GameOptionsSpecialRow.Moonwalk);

  /// <summary>character-cell anchor for one exact controller-page assignment row.</summary>
  public static Position16<CharacterCells> ControllerLabelAnchor(ControllerAction action) {
    // Checked first so that PlaceOf only ever sees an assignable action.
    if (!GameOptionsPageRows.ControllerActions.Contains(action))
      throw new ArgumentOutOfRangeException(nameof(action), action, "Not an assignable action.");
    var place = GameOptionsPageRows.ControllerActions.PlaceOf(action);
    // Labels sit in column 23, three rows apart from row 5: place 2 gives row 5 + 3 * 2 = 11. The
    // checked cast throws instead of wrapping past ushort.
    return new Position16<CharacterCells>(
      GameOptionsPageDefinitions.ControllerLabels.AnchorColumn,
      checked((ushort)(
        GameOptionsPageDefinitions.ControllerLabels.FirstAnchorRow +
        GameOptionsPageDefinitions.ControllerLabels.AnchorRowSpacing * place)));
  }

  /// <summary>
  ///   exact immutable source layout for all four language-dependent label regions.
  ///   Japanese labels require the larger uploads.
  /// </summary>
  public static IReadOnlyList<GameOptionsLanguagePaletteRegion> LanguagePaletteRegions { get; } = [
    LanguagePaletteRegion(TextLanguage.English, GameOptionsLabelRow.Upper),
    LanguagePaletteRegion(TextLanguage.English, GameOptionsLabelRow.Lower),
    LanguagePaletteRegion(TextLanguage.Japanese, GameOptionsLabelRow.Upper),
    LanguagePaletteRegion(TextLanguage.Japanese, GameOptionsLabelRow.Lower)
  ];

  /// <summary>stable source row names for the two label rows within one language.</summary>
  public enum GameOptionsLabelRow {
    /// <summary>the upper tile row of a label.</summary>
    Upper,

    /// <summary>the lower tile row of a label.</summary>
    Lower
  }

  internal static GameOptionsLanguagePaletteRegion LanguagePaletteRegion(
    TextLanguage language, GameOptionsLabelRow row) {
    var rowIndex = row switch {
      GameOptionsLabelRow.Upper => 0,
      GameOptionsLabelRow.Lower => 1,
      _ => throw new ArgumentOutOfRangeException(nameof(row), row, "Undefined label row.")
    };
    var languageIndex = language switch {
      TextLanguage.English => 0,
      TextLanguage.Japanese => 1,
      _ => throw new ArgumentOutOfRangeException(nameof(language), language,
        "Undefined label language.")
    };
    var byteCount = language == TextLanguage.Japanese
      ? GameOptionsPageDefinitions.LanguageRegions.JapaneseByteCount
      : GameOptionsPageDefinitions.LanguageRegions.EnglishByteCount;
    const int RowByteSpacing = 64;
    // Label rows are 64 bytes apart, and Japanese rows start three rows after English. English
    // upper is 648, lower 712. Japanese upper is 648 + 64 * 3 = 840, lower 904. Length is 24 bytes
    // for English and 50 for Japanese.
    return new GameOptionsLanguagePaletteRegion(
      GameOptionsPageDefinitions.LanguageRegions.FirstByteOffset +
        RowByteSpacing
          * (rowIndex + GameOptionsPageDefinitions.LanguageRegions.LanguageRowSpacing
            * languageIndex),
      byteCount, language);
  }

  internal static GameOptionsToggleLayout ToggleLayout(GameOptionsSpecialRow toggle) {
    // Only these two rows have glyph pairs.
    if (toggle != GameOptionsSpecialRow.IconCancel
        && toggle != GameOptionsSpecialRow.Moonwalk)
      throw new ArgumentOutOfRangeException(nameof(toggle), toggle,
        "Not a toggle row.");
    var settingOrder = GameOptionsPageRows.Special.PlaceOf(toggle);
    const int TilemapRowByteCount = 64;
    const int RowByteSpacing =
      GameOptionsPageDefinitions.SpecialToggles.SettingRowSpacing * TilemapRowByteCount;
    // Setting rows are 6 * 64 = 384 bytes apart, so place 1 gives 480 + 384 = 864.
    var selected = GameOptionsPageDefinitions.SpecialToggles.FirstByteOffset
      + RowByteSpacing * settingOrder;
    const int ChoiceByteSpacing = 14;
    // The four offsets are the first choice's top and bottom rows, then the second choice 14 bytes
    // further. For 864 they are 864, 928, 878 and 942.
    return new GameOptionsToggleLayout(
      selected, selected + TilemapRowByteCount,
      selected + ChoiceByteSpacing,
      selected + TilemapRowByteCount + ChoiceByteSpacing);
  }
}
