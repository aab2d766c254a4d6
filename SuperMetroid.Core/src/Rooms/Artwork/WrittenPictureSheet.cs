/*
 * Maps each written picture, for one layer and tileset, to the appearance inputs it depends on. It
 * turns a picture name plus a room's appearance into a LayeredPicture taken from a sprite sheet.
 * The picture name passed to the sprite sheet is built from the picture, its inputs and one value
 * per input. The sheet's Name joins a layer prefix and the tileset's block-sheet name with a dot.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>Sketches one layer's written pictures for one tileset</summary>
[StateGraph]
public sealed partial class WrittenPictureSheet : IStateGraphNode
{
    /// <summary>Every written picture with the appearance settings it sketches from</summary>
    internal readonly Dictionary<string,ImmutableArray<AppearanceInput>> inputs;

    public WrittenPictureSheet(
        WrittenPictureLayer layer,
        TilesetDefinition tileset,
        SpriteSheet sheet,
        IReadOnlyDictionary<string,ImmutableArray<AppearanceInput>> inputs )
    {
        Layer = layer;
        Tileset = tileset;
        Sheet = Ensure.NotNull( sheet, nameof( sheet ) );
        // The dictionary is copied, so later edits to the caller's dictionary have no effect here,
        // and names are matched case-sensitively.
        this.inputs = new Dictionary<string,ImmutableArray<AppearanceInput>>( Ensure.NotNull( inputs, nameof( inputs ) ), System.StringComparer.Ordinal );

        // Each picture is requested once, with "-" standing for every input value; for example,
        // two inputs give two dashes. The returned picture is discarded.
        foreach( var (picture, values) in this.inputs )
        {
            sheet.Picture( AppearancePictureNames.Of(
                picture,
                values,
                [..System.Linq.Enumerable.Repeat( "-", values.Length )] ) );
        }
    }

    public WrittenPictureLayer Layer { get; }

    public TilesetDefinition Tileset { get; }

    public string Name => NameOf( Layer, Tileset );

    /// <summary>Carried across restore</summary>
    public SpriteSheet Sheet { get; }

    public LayeredPicture Picture( string picture, RoomAppearanceView appearance )
    {
        // An unknown name throws InvalidDataException, and the message includes this sheet's Name.
        if( !inputs.TryGetValue( Ensure.NotNull( picture, nameof( picture ) ), out ImmutableArray<AppearanceInput> values ) )
        {
            throw new System.IO.InvalidDataException( Name + " pictures nothing named " + picture + "." );
        }

        // perInput[i] is the appearance's value for values[i], so names and values reach
        // AppearancePictureNames.Of in the same order.
        string[] perInput = new string[values.Length];

        for( int index = 0; index < values.Length; index++ )
        {
            perInput[index] = appearance.ValueOf( values[index] );
        }

        return Sheet.Picture( AppearancePictureNames.Of( picture, values, perInput ) );
    }

    public static string NameOf( WrittenPictureLayer layer, TilesetDefinition tileset )
    {
        // For example, WrittenOverRoom gives "Written." followed by the tileset's block-sheet
        // name.
        return ShownOn( layer ) + "." + RoomBlockSheet.NameOf( tileset );
    }

    private static string ShownOn( WrittenPictureLayer layer )
    {
        // An undefined layer value throws here, so reading Name, or building a missing-picture
        // message, fails for such a layer.
        return layer switch
               {
                   WrittenPictureLayer.WrittenOverRoom =>
                       "Written",
                   WrittenPictureLayer.FxOverlay =>
                       "RoomEffects",
                   _ =>
                       throw new System.ArgumentOutOfRangeException( nameof( layer ), layer, "Undefined written picture layer." )
               };
    }
}
