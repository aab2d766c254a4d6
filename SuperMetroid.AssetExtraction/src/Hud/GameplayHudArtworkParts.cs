/*
 * Holds everything extracted for the gameplay HUD: top-row and template tiles, the tiles of tanks,
 * digits, reserve states and minimap, the cell positions where each part sits, and the palette
 * rows and colour variants used for shading. GameplayHudArtwork reads these members to build each
 * image's tiles and to turn cell positions into screen pixels. The record also stores itself as a
 * state-graph node. WriteOwnState emits 23 named fields in a fixed order, the private constructor
 * reads them back in that same order, and __StateRegister describes the node and the collection
 * and enum types its fields use.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.AssetExtraction.Hud;

internal sealed partial record GameplayHudArtworkParts : IStateGraphNode
{
    /// <summary>
    /// Drawn as a single row whose width is the array's length, so the number of tiles here sets
    /// the top row's width.
    /// </summary>
    public required ImmutableArray<BackgroundTile> TopRow { get; init; }
    /// <summary>
    /// Row-major and GameplayHudDocumentDefinitions.Columns wide. The template tile at cell (x, y)
    /// is at index y * Columns + x, so it must cover every cell that the icon and reserve positions
    /// point into.
    /// </summary>
    public required ImmutableArray<BackgroundTile> Template { get; init; }
    public required BackgroundTile Blank { get; init; }
    /// <summary>
    /// Used when a tank image is HudEnergyTank.Full. Any other tank state draws EmptyEnergyTank.
    /// </summary>
    public required BackgroundTile FilledEnergyTank { get; init; }
    public required BackgroundTile EmptyEnergyTank { get; init; }
    /// <summary>
    /// Each cell is turned into a screen corner as (x * 8, 8 + y * 8). For example, cell (3, 2)
    /// lands at pixel (24, 24), because the template starts eight pixels below the top row.
    /// </summary>
    public required ImmutableArray<Position16<CharacterCells>> EnergyTankCells { get; init; }
    /// <summary>
    /// Indexed directly by a digit image's numeral, so it needs an entry for every numeral that can
    /// be asked for, or the lookup throws.
    /// </summary>
    public required ImmutableArray<BackgroundTile> HealthDigits { get; init; }
    /// <summary>
    /// Shared by all three ammunition counters and indexed by numeral, as HealthDigits is.
    /// </summary>
    public required ImmutableArray<BackgroundTile> AmmoDigits { get; init; }
    public required Position16<CharacterCells> HealthAnchor { get; init; }
    public required Position16<CharacterCells> MissileAmmoAnchor { get; init; }
    public required Position16<CharacterCells> SuperMissileAmmoAnchor { get; init; }
    public required Position16<CharacterCells> PowerBombAmmoAnchor { get; init; }
    /// <summary>
    /// Filled and empty reserve tiles are both laid out on the
    /// GameplayHudDocumentDefinitions.AutoReserveSize grid, so each array's length has to fit that
    /// size.
    /// </summary>
    public required ImmutableArray<BackgroundTile> AutoReserveFilled { get; init; }
    public required ImmutableArray<BackgroundTile> AutoReserveEmpty { get; init; }
    /// <summary>
    /// Template cells under the reserve indicator, used when neither the filled nor the empty state
    /// is asked for. The first entry also gives the indicator's screen corner, so this array must
    /// not be empty.
    /// </summary>
    public required ImmutableArray<Position16<CharacterCells>> AutoReserveCells { get; init; }
    /// <summary>
    /// Palette row written into the ColourVariant of every icon tile drawn with the Selected shade.
    /// DeselectedPalette plays the same part for Deselected, and any other shade keeps the tiles'
    /// own rows.
    /// </summary>
    public required int SelectedPalette { get; init; }
    public required int DeselectedPalette { get; init; }
    /// <summary>
    /// Looked up by key for each icon image, so an icon absent from this dictionary makes the
    /// lookup throw.
    /// </summary>
    public required ImmutableDictionary<HudIcon, GameplayHudIcon> Icons { get; init; }
    public required Position16<CharacterCells> MinimapAnchor { get; init; }
    public required BackgroundTile MinimapHidden { get; init; }
    /// <summary>
    /// The minimap cell's shade picks one of these three variants. Any shade other than Unexplored
    /// or Explored falls through to MinimapLocationColourVariant.
    /// </summary>
    public required int MinimapUnexploredColourVariant { get; init; }
    public required int MinimapExploredColourVariant { get; init; }
    public required int MinimapLocationColourVariant { get; init; }

    /// <summary>
    /// Used with an object initializer, which must set every required member.
    /// </summary>
    public GameplayHudArtworkParts()
    {
    }

    /// <summary>
    /// The attribute lets this constructor build the record without an initializer, since it
    /// assigns every required member itself from the reader.
    /// </summary>
    [SetsRequiredMembers]
    private GameplayHudArtworkParts(IStateGraphReader reader, StateGraphRestore restore)
    {
        // The new instance is handed to the reader before any of its fields are read.
        reader.Created(this);
        // Declares 23 fields, matching both the count that WriteOwnState declares and the number
        // of Field and Read pairs that follow.
        reader.Fields(23);
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_0);
        // Each field is read right after its descriptor and in the same order WriteOwnState writes
        // them. Reordering one side without the other would read values into the wrong members.
        TopRow = reader.Read<ImmutableArray<BackgroundTile>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_1);
        Template = reader.Read<ImmutableArray<BackgroundTile>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_2);
        Blank = reader.Read<BackgroundTile>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_3);
        FilledEnergyTank = reader.Read<BackgroundTile>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_4);
        EmptyEnergyTank = reader.Read<BackgroundTile>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_5);
        EnergyTankCells = reader.Read<ImmutableArray<Position16<CharacterCells>>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_6);
        HealthDigits = reader.Read<ImmutableArray<BackgroundTile>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_7);
        AmmoDigits = reader.Read<ImmutableArray<BackgroundTile>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_8);
        HealthAnchor = reader.Read<Position16<CharacterCells>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_9);
        MissileAmmoAnchor = reader.Read<Position16<CharacterCells>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_10);
        SuperMissileAmmoAnchor = reader.Read<Position16<CharacterCells>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_11);
        PowerBombAmmoAnchor = reader.Read<Position16<CharacterCells>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_12);
        AutoReserveFilled = reader.Read<ImmutableArray<BackgroundTile>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_13);
        AutoReserveEmpty = reader.Read<ImmutableArray<BackgroundTile>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_14);
        AutoReserveCells = reader.Read<ImmutableArray<Position16<CharacterCells>>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_15);
        // The int members are read with ReadScalar, matching WriteScalar on the write side. The
        // other members go through Read.
        SelectedPalette = reader.ReadScalar<int>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_16);
        DeselectedPalette = reader.ReadScalar<int>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_17);
        // The icon dictionary is the one field written with Write instead of WriteValue, and it is
        // read back here with Read.
        Icons = reader.Read<ImmutableDictionary<HudIcon, GameplayHudIcon>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_18);
        MinimapAnchor = reader.Read<Position16<CharacterCells>>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_19);
        MinimapHidden = reader.Read<BackgroundTile>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_20);
        MinimapUnexploredColourVariant = reader.ReadScalar<int>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_21);
        MinimapExploredColourVariant = reader.ReadScalar<int>();
        reader.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_22);
        MinimapLocationColourVariant = reader.ReadScalar<int>();
    }

    /// <summary>
    /// The interface call forwards to the static registration, which can also be reached without an
    /// instance.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        // Begin is given this type before anything else is described. When it returns false,
        // neither the node nor the types it depends on are described.
        if (!registry.Begin(typeof(GameplayHudArtworkParts)))
        {
            return;
        }

        // Ties the node's stable name to its writer, its reader-based constructor and its visitor.
        // Creation passes a default StateGraphRestore.
        registry.Node<GameplayHudArtworkParts>(
            new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts"),
            write: (writer, value) => value.WriteState(writer),
            create: reader => new GameplayHudArtworkParts(reader, default),
            visit: (value, visitor) => value.VisitState(visitor));
        // Describes the container types the fields use: tile arrays, the position type and arrays
        // of it, the HudIcon enum under its own stable name, and the icon dictionary.
        registry.ImmutableArray<BackgroundTile>();
        Position16<CharacterCells>.__StateRegister(registry);
        registry.ImmutableArray<Position16<CharacterCells>>();
        registry.Enum<HudIcon>(new StateGraphName("SuperMetroid.Core.Hud.HudIcon"));
        registry.ImmutableDictionary<HudIcon, GameplayHudIcon>();
    }

    /// <summary>
    /// Each descriptor pairs the record's stable name with a field name. These strings, not the
    /// property names, are what Field is given when writing and reading.
    /// </summary>
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_0 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "TopRow");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_1 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "Template");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_2 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "Blank");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_3 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "FilledEnergyTank");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_4 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "EmptyEnergyTank");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_5 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "EnergyTankCells");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_6 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "HealthDigits");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_7 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "AmmoDigits");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_8 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "HealthAnchor");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_9 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "MissileAmmoAnchor");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_10 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "SuperMissileAmmoAnchor");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_11 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "PowerBombAmmoAnchor");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_12 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "AutoReserveFilled");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_13 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "AutoReserveEmpty");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_14 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "AutoReserveCells");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_15 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "SelectedPalette");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_16 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "DeselectedPalette");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_17 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "Icons");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_18 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "MinimapAnchor");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_19 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "MinimapHidden");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_20 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "MinimapUnexploredColourVariant");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_21 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "MinimapExploredColourVariant");
    private static readonly StateGraphField StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_22 = new("SuperMetroid.AssetExtraction.Hud.GameplayHudArtworkParts", "MinimapLocationColourVariant");

    /// <summary>
    /// Writing delegates entirely to WriteOwnState.
    /// </summary>
    private void WriteState(IStateGraphWriter writer)
    {
        WriteOwnState(writer);
    }

    private void WriteOwnState(IStateGraphWriter writer)
    {
        // The count must stay equal to the number of Field calls below and to the 23 declared on
        // the read side.
        writer.Fields(23);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_0);
        writer.WriteValue(TopRow);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_1);
        writer.WriteValue(Template);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_2);
        writer.WriteValue(Blank);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_3);
        writer.WriteValue(FilledEnergyTank);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_4);
        writer.WriteValue(EmptyEnergyTank);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_5);
        writer.WriteValue(EnergyTankCells);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_6);
        writer.WriteValue(HealthDigits);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_7);
        writer.WriteValue(AmmoDigits);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_8);
        writer.WriteValue(HealthAnchor);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_9);
        writer.WriteValue(MissileAmmoAnchor);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_10);
        writer.WriteValue(SuperMissileAmmoAnchor);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_11);
        writer.WriteValue(PowerBombAmmoAnchor);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_12);
        writer.WriteValue(AutoReserveFilled);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_13);
        writer.WriteValue(AutoReserveEmpty);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_14);
        writer.WriteValue(AutoReserveCells);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_15);
        writer.WriteScalar(SelectedPalette);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_16);
        writer.WriteScalar(DeselectedPalette);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_17);
        // Icons alone goes through Write. The other non-scalar fields use WriteValue, and the int
        // fields use WriteScalar.
        writer.Write(Icons);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_18);
        writer.WriteValue(MinimapAnchor);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_19);
        writer.WriteValue(MinimapHidden);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_20);
        writer.WriteScalar(MinimapUnexploredColourVariant);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_21);
        writer.WriteScalar(MinimapExploredColourVariant);
        writer.Field(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_22);
        writer.WriteScalar(MinimapLocationColourVariant);
    }

    /// <summary>
    /// Visits only the collection-valued fields, the tile and position arrays and the icon
    /// dictionary. Single tiles, single positions and the int members are not passed to the
    /// visitor.
    /// </summary>
    private void VisitOwnState(IStateGraphVisitor visitor)
    {
        visitor.Child(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_0, TopRow);
        visitor.Child(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_1, Template);
        visitor.Child(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_5, EnergyTankCells);
        visitor.Child(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_6, HealthDigits);
        visitor.Child(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_7, AmmoDigits);
        visitor.Child(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_12, AutoReserveFilled);
        visitor.Child(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_13, AutoReserveEmpty);
        visitor.Child(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_14, AutoReserveCells);
        visitor.Child(StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudArtworkParts_17, Icons);
    }

    /// <summary>
    /// Visiting delegates entirely to VisitOwnState.
    /// </summary>
    private void VisitState(IStateGraphVisitor visitor)
    {
        VisitOwnState(visitor);
    }
}
