/*
 * Turns a room's warning-text overlay into placed written pictures. For each placed picture it
 * asks the sheet for a frame under the current appearance and pairs that frame with the picture's
 * corner. Resolve keeps the last overlay, its frames and the built array. When the same overlay
 * comes back and every frame is equal to the last ones, it returns the cached array. The sheet
 * must be the one for the layer written over the room.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>Paints the room's written pictures</summary>
[StateGraph]
public sealed partial class WrittenPictureResolver(WrittenPictureSheet sheet) :
    IStateGraphNode
{
    /// <summary>Carried across restore</summary>
    public WrittenPictureSheet Sheet { get; } = Ensure.NotNull( sheet, nameof( sheet ) );

    /// <summary>Where on their canvases the room's pictures go</summary>
    public ImmutableArray<PlacedWrittenPicture> Resolve( RoomWarningText overlay, RoomAppearanceView appearance )
    {
        Ensure.NotNull( overlay, nameof( overlay ) );

        // This check runs before any lookup, so a sheet for another layer fails on every call.
        if( Sheet.Layer != WrittenPictureLayer.WrittenOverRoom )
        {
            throw new System.InvalidOperationException( Sheet.Name + " pictures nothing written over the room's layers." );
        }

        // Frames are looked up again on each call, even for the same overlay, because the
        // appearance can pick a different picture.
        LayeredPicture[] frames = Frames( overlay.Pictures, appearance );

        // On the first call, source is still null, so a non-null overlay never matches and the
        // array is built.
        if( Unchanged( overlay, frames ) )
        {
            return placedPictures;
        }

        // The capacity is exactly frames.Length, which MoveToImmutable requires: it throws unless
        // Count equals Capacity.
        System.Collections.Immutable.ImmutableArray<PlacedWrittenPicture>.Builder built = ImmutableArray.CreateBuilder<PlacedWrittenPicture>( frames.Length );

        for( int index = 0; index < frames.Length; index++ )
        {
            built.Add( new PlacedWrittenPicture( frames[index], overlay.Pictures[index].Corner ) );
        }

        // The cache is replaced only after every frame and placement has been built, so a throwing
        // lookup leaves the previous result in place.
        source = overlay;
        shown = frames;
        placedPictures = built.MoveToImmutable();

        return placedPictures;
    }

    /// <summary>The sheet's picture for each placed written picture</summary>
    private LayeredPicture[] Frames( IReadOnlyList<WrittenPicture> placed, RoomAppearanceView appearance )
    {
        LayeredPicture[] frames = new LayeredPicture[placed.Count];

        for( int index = 0; index < placed.Count; index++ )
        {
            frames[index] = Sheet.Picture( placed[index].Picture, appearance );
        }

        return frames;
    }

    /// <summary>Last overlay and frames resolved, to reuse without rebuilding either</summary>
    private LayeredPicture[] shown = System.Array.Empty<LayeredPicture>();
    private RoomWarningText? source;
    private ImmutableArray<PlacedWrittenPicture> placedPictures;

    /// <summary>Whether the lastly resolved picture still shows</summary>
    private bool Unchanged( RoomWarningText overlay, LayeredPicture[] frames )
    {
        // The overlay is compared with `==`, and the count check comes first so the loop never
        // indexes past the end of shown.
        bool unchanged = overlay == source
                         && shown.Length == frames.Length;

        for( int index = 0; unchanged && index < frames.Length; index++ )
        {
            // Uses LayeredPicture's own equality, and stops at the first frame that differs.
            unchanged = Equals( frames[index], shown[index] );
        }

        return unchanged;
    }
}
