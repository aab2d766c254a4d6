using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Spatial.ImagePixels;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A rectangle of an image which a frame asks to be cut out - supposed, not promised,
/// to lie inside the image it asks of.
/// </summary>
internal readonly partial record struct FrameRectangle(
   Position16<ImagePixels> Corner,
   Extent16<ImagePixels> Size)
{
   /// <summary>
   /// Whether the rectangle asks for nothing - zero of its width or height.
   /// </summary>
   internal bool IsEmpty => Size.X == 0 || Size.Y == 0;

   /// <summary>Whether the rectangle lies entirely within an image of this width and height.</summary>
   internal bool LiesInside(Extent16<ImagePixels> image) =>
      Corner.X + Size.X <= image.X && Corner.Y + Size.Y <= image.Y;

   /// <summary>
   /// Corner comes first, then size, so a corner of 8,16 with a size of 32 by 24 reads "(8, 16)
   /// 32x24".
   /// </summary>
   public override string ToString() => $"({Corner.X}, {Corner.Y}) {Size.X}x{Size.Y}";
}
