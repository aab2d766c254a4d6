using System.IO;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>Blocks an x-ray scope changed, each with the picture it pasted in from another area.</summary>
public sealed partial class XrayRevealPlane
{
    private readonly XrayRevealGrid blocks;

    public XrayRevealPlane(Position16<RoomPixels> origin, XrayRevealGrid blocks,
        RoomBlockPictureTable pictures)
    {
        // Checked before the loop, which reads the grid's blocks.
        Ensure.NotNull(blocks, nameof(blocks));
        Origin = origin;
        Pictures = Ensure.NotNull(pictures, nameof(pictures));
        // A block that draws a picture the table has not resolved cannot be drawn, and is refused.
        foreach (RevealedBlock? changed in blocks.Blocks)
        {
            // Empty places and pictures that show nothing need no table entry; only a picture that
            // is drawn must resolve.
            if (changed is { Picture: { ShowsNothing: false } picture }
                && pictures.Picture(picture) == null)
            {
                throw new InvalidDataException(
                    $"The X-ray reveal draws {picture}, which was not resolved.");
            }
        }
        // Kept only after every block has passed the check above.
        this.blocks = blocks.Copy();
    }

    /// <summary>Where the plane starts, in room pixels.</summary>
    public Position16<RoomPixels> Origin { get; }

    /// <summary>The picture table revealed blocks toward another area paste in pictures from.</summary>
    public RoomBlockPictureTable Pictures { get; }

    /// <summary>What the scope showed for one block; <c>null</c>, what it did not change.</summary>
    public RevealedBlock? this[Position16<RoomBlocks> place] => blocks[place];
}
