using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

/// <summary>compiled dimensions and pack choices for the dynamic Options cells.</summary>
public static partial class GameOptionsPageDefinitions {
  /// <summary>menu tilemap width in tile patterns.</summary>
  public const int MenuTilemapWidth = 32;

  /// <summary>menu tilemap height in tile patterns.</summary>
  public const int MenuTilemapHeight = 32;

  /// <summary>dynamic page cell count.</summary>
  public const int PageCellCount = 1024;

  /// <summary>source character-row count.</summary>
  public const int CharacterRows = 32;

  /// <summary>tiles per controller label row.</summary>
  public const int ControllerLabelWidth = 3;

  /// <summary>tile rows in each controller label.</summary>
  public const int ControllerLabelHeight = 2;

  /// <summary>tiles in one controller label.</summary>
  public const int ControllerLabelCellCount = 6;

  /// <summary>dimensions and character-row offsets of Controller Configuration labels.</summary>
  public static class ControllerLabels {
    /// <summary>tiles per label row.</summary>
    public const int WidthInTiles = 3;

    /// <summary>tile rows in each language label.</summary>
    public const int HeightInTiles = 2;

    /// <summary>tile column of every controller assignment label anchor.</summary>
    public const int AnchorColumn = 23;

    /// <summary>tile row of the first controller assignment label.</summary>
    public const int FirstAnchorRow = 5;

    /// <summary>source row difference between adjacent assignment labels.</summary>
    public const int AnchorRowSpacing = 3;
  }

  /// <summary>source rows and exact byte extents of language labels.</summary>
  public static class LanguageRegions {
    /// <summary>label rows held in the language regions.</summary>
    public const int RowCount = 4;

    /// <summary>first byte of the language label regions.</summary>
    public const int FirstByteOffset = 648;

    /// <summary>byte count of one English label region.</summary>
    public const int EnglishByteCount = 24;

    /// <summary>byte count of one Japanese label region.</summary>
    public const int JapaneseByteCount = 50;

    /// <summary>row distance between the two languages' labels.</summary>
    public const int LanguageRowSpacing = 3;
  }

  /// <summary>byte extents of glyph-pair selection uploads.</summary>
  public static class SpecialToggles {
    /// <summary>byte count of one toggle choice's palette region.</summary>
    public const int PaletteRegionByteCount = 12;

    /// <summary>first byte of the glyph-pair choices in Special Options rows.</summary>
    public const int FirstByteOffset = 480;

    /// <summary>tilemap row distance between two setting rows.</summary>
    public const int SettingRowSpacing = 6;

    /// <summary>tile column distance between a setting's two glyph choices.</summary>
    public const int ChoiceCellSpacing = 7;
  }

  /// <summary>tile-palette choices for dynamic label cells.</summary>
  public static class TilePalettes {
    /// <summary>light selected label palette.</summary>
    public const int Selected = 0;

    /// <summary>dim unselected label palette.</summary>
    public const int Unselected = 1;
  }

  /// <summary>character-tile extent of a controller assignment row buffer.</summary>
  public static Extent16<CharacterCells> ControllerLabelSize =>
    new(ControllerLabels.WidthInTiles, ControllerLabels.HeightInTiles);
}
