using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <param name="Planes">the picture's pixels and, where the artwork calls for it, the per-pixel
/// decoration painted over them; a plane the artwork never defines stays absent</param>
/// <param name="Size">the image's size, in image pixels</param>
internal readonly partial record struct InstalledImagePlanes(SpriteImagePixels Planes, Extent16<ImagePixels> Size)
{
   /// <summary>
   /// Only the pixel plane is copied; the target's other planes keep what they held. Both
   /// rectangles are checked before any row moves, so a rejected call leaves the target unchanged.
   /// </summary>
   internal void CopyPixelsTo(FrameRectangle source, InstalledImagePlanes target, Position16<ImagePixels> corner)
   {
      Ensure.NotNull(Planes);
      Ensure.NotNull(target.Planes);

      FrameRectangle destination = new(corner, source.Size);
      if (!source.LiesInside(Size))
         throw new ArgumentException($"Picture rectangle {source} reaches outside its {Size.X}x{Size.Y} image.", nameof(source));
      if (!destination.LiesInside(target.Size))
         throw new ArgumentException($"Picture rectangle {destination} reaches outside its {target.Size.X}x{target.Size.Y} image.", nameof(corner));

      int width = source.Size.X;
      // Pixels are stored row by row with the image width as stride, so each row of the rectangle
      // is one run: corner (3,2) in a 16-wide image starts at 2*16+3=35.
      for (int row = 0; row < source.Size.Y; ++row)
         Planes.Pixels.AsSpan((source.Corner.Y + row) * Size.X + source.Corner.X, width)
            .CopyTo(target.Planes.Pixels.AsSpan((corner.Y + row) * target.Size.X + corner.X, width));
   }

   /// <summary>
   /// Whether the rectangle shows nothing at all, because none of its pixels is lit and no
   /// plane paints anything over it.
   /// </summary>
   internal bool IsClear(FrameRectangle rectangle) =>
      ShowsNoPixel(rectangle)
      && AllDefault(Planes.RecolourRegions, rectangle)
      && AllDefault(Planes.Blending, rectangle);

   /// <summary>
   /// Whether no pixel of the rectangle is lit. The other planes may still set something over
   /// it, so this does not also mean the rectangle is clear.
   /// </summary>
   internal bool ShowsNoPixel(FrameRectangle rectangle) => AllDefault(Planes.Pixels, rectangle);

   /// <summary>
   /// The box that holds what the rectangle lights and paints.
   /// </summary>
   internal FrameRectangle ContentBox(FrameRectangle rectangle)
   {
      Ensure.NotNull(Planes);
      if (!rectangle.LiesInside(Size))
         throw new ArgumentException($"Picture rectangle {rectangle} reaches outside its {Size.X}x{Size.Y} image.", nameof(rectangle));
      // The first row holding anything fixes the box's top, and the remaining rows only widen it.
      int row = 0;
      while (row < rectangle.Size.Y)
      {
         int line = LineOf(rectangle, row);
         ImageRowRun? run = HeldRun(line, rectangle.Size.X);
         if (run is { } sighted)
            return BoxFrom(rectangle, ImageContentBox.OfRow(sighted, row), row + 1);
         ++row;
      }
      // Every plane was found unset here, so this throws exactly when IsClear is true for the
      // rectangle.
      throw new InvalidOperationException($"Picture rectangle {rectangle} holds nothing, so it has no box of what it holds.");
   }


   private int LineOf(FrameRectangle rectangle, int row) =>
      (rectangle.Corner.Y + row) * Size.X + rectangle.Corner.X;


   /// <summary>
   /// The box is relative to the rectangle and inclusive at both ends: Left 2 and Right 5 give a
   /// width of 4, shifted by the rectangle's corner.
   /// </summary>
   private FrameRectangle BoxFrom(FrameRectangle rectangle, ImageContentBox box, int from)
   {
      for (int row = from; row < rectangle.Size.Y; ++row)
      {
         int line = LineOf(rectangle, row);
         if (HeldRun(line, rectangle.Size.X) is { } run)
            box = box.Including(run, row);
      }
      return new FrameRectangle(
         Position16<ImagePixels>.Of(rectangle.Corner.X + box.Left, rectangle.Corner.Y + box.Top),
         new Extent16<ImagePixels>(box.Right - box.Left + 1, box.Bottom - box.Top + 1));
   }


   /// <summary>
   /// The smallest size, along each axis, by which the rectangle's content repeats. It is worked
   /// out from the pixels; where no smaller size repeats, the rectangle's own side is used.
   /// </summary>
   internal Extent16<ImagePixels> Period(FrameRectangle rectangle)
   {
      Ensure.NotNull(Planes);
      if (!rectangle.LiesInside(Size))
         throw new ArgumentException($"Picture rectangle {rectangle} reaches outside its {Size.X}x{Size.Y} image.", nameof(rectangle));
      int width = rectangle.Size.X;
      int height = rectangle.Size.Y;
      // Divisors come in ascending order, so the first that repeats is the smallest; the full side
      // compares nothing and always repeats.
      foreach (int measure in Divisors(rectangle.Size.X))
         if (RepeatsAcross(rectangle, measure))
         {
            width = measure;
            break;
         }
      foreach (int measure in Divisors(rectangle.Size.Y))
         if (RepeatsDown(rectangle, measure))
         {
            height = measure;
            break;
         }
      return new Extent16<ImagePixels>(width, height);
   }


   /// <summary>
   /// For a side of 12 this yields 1, 2, 3, 4, 6, 12; a side of 0 yields nothing and keeps the
   /// side.
   /// </summary>
   private static IEnumerable<int> Divisors(int length) => Enumerable.Range(1, length).Where(divisor => length % divisor == 0);


   private bool RepeatsAcross(FrameRectangle rectangle, int width)
   {
      for (int row = 0; row < rectangle.Size.Y; ++row)
      {
         int start = (rectangle.Corner.Y + row) * Size.X + rectangle.Corner.X;
         // Each later block of the row is compared with the first; with width 4 on a side of 12,
         // columns 4 and 8 are tested against column 0.
         for (int column = width; column < rectangle.Size.X; column += width)
            if (!SameRun(start, start + column, width))
               return false;
      }
      return true;
   }


   private bool RepeatsDown(FrameRectangle rectangle, int height)
   {
      // Each row matching the one a period above makes every row equal its counterpart in the
      // first band.
      for (int row = height; row < rectangle.Size.Y; ++row)
      {
         int first = (rectangle.Corner.Y + row) * Size.X + rectangle.Corner.X;
         int second = first - height * Size.X;
         if (!SameRun(second, first, rectangle.Size.X))
            return false;
      }
      return true;
   }


   private bool SameRun(int first, int second, int width) =>
      Planes.Pixels.AsSpan(first, width).SequenceEqual(Planes.Pixels.AsSpan(second, width))
      && SameRun(Planes.RecolourRegions, first, second, width)
      && SameRun(Planes.Blending, first, second, width);


   /// <summary>
   /// An absent plane sets nothing, so it never breaks a repeat.
   /// </summary>
   private static bool SameRun<T>(T[]? plane, int first, int second, int width)
      where T : struct, IEquatable<T> =>
      plane == null || plane.AsSpan(first, width).SequenceEqual(plane.AsSpan(second, width));


   /// <summary>
   /// The stretch of a row that any plane sets, from its first to its last set pixel; the
   /// planes need not set the same pixels.
   /// </summary>
   private ImageRowRun? HeldRun(int line, int width) =>
      Spanning(Spanning(HeldRun(Planes.Pixels, line, width), HeldRun(Planes.RecolourRegions, line, width)), HeldRun(Planes.Blending, line, width));


   /// <summary>
   /// When only one run is present, that run stands for both.
   /// </summary>
   private static ImageRowRun? Spanning(ImageRowRun? first, ImageRowRun? second) =>
      first is { } leading
         ? second is { } trailing ? leading.Spanning(trailing) : first
         : second;


   private static ImageRowRun? HeldRun<T>(T[]? plane, int line, int width)
      where T : struct, IEquatable<T>
   {
      if (plane == null)
         return null;
      ReadOnlySpan<T> seen = plane.AsSpan(line, width);
      // A default value counts as unset; the run holds the first and last set offsets from the
      // line's start, both inclusive.
      int first = seen.IndexOfAnyExcept(default(T));
      return first >= 0 ? new ImageRowRun(first, seen.LastIndexOfAnyExcept(default(T))) : null;
   }


   private bool AllDefault<T>(T[]? plane, FrameRectangle rectangle)
      where T : struct, IEquatable<T>
   {
      if (plane == null)
         return true;
      for (int row = 0; row < rectangle.Size.Y; ++row)
         if (plane.AsSpan((rectangle.Corner.Y + row) * Size.X + rectangle.Corner.X, rectangle.Size.X).ContainsAnyExcept(default(T)))
            return false;
      return true;
   }
}
