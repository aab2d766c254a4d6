using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

/// <summary>
/// A rectangular map carved out of one addressed plane of a full sheet
/// (<see cref="Within"/>), so a frame's atlas ships only its own map rather
/// than the sheet's.
/// </summary>
internal sealed partial class PictureMap<T>(Extent16<ImagePixels> size, T[] values)
    : IEquatable<PictureMap<T>>, IStateGraphNode where T : unmanaged, IEquatable<T> {
    /// <summary>
    /// The buffer must hold exactly one entry per position, row by row. A 16x8 map needs 128
    /// entries. Checking once here lets every later row slice trust the length.
    /// </summary>
    readonly T[] values = Ensure.LengthEqual(Ensure.NotNull(values),
                                             size.X * size.Y);

    /// <summary>
    /// This map's rectangle extent; always the <see cref="FrameRectangle.Size"/> of
    /// the rectangle <see cref="Within"/> cut it from.
    /// </summary>
    internal Extent16<ImagePixels> Size { get; } = size;

    /// <summary>
    /// The map's entries, row by row; the values are as they stand within their plane.
    /// </summary>
    internal ReadOnlySpan<T> Values => this.values;

    /// <summary>
    /// The map the sheet's addressed plane <paramref name="plane"/> holds inside
    /// <paramref name="rectangle"/>; or <see langword="null"/> when the plane
    /// is <see langword="null"/> or sits flat in zero across it.
    /// </summary>
    /// <parameters>
    /// <params name="plane">The sheet's plane as it stands, or <see langword="null"/>.</params>
    /// <params name="imageSize">The extent of the sheet the plane belongs to.</params>
    /// <params name="rectangle">The cut each of this map's positions reads.</params>
    /// </parameters>
    /// <exception cref="ArgumentException">
    /// <paramref name="plane"/> is neither <see langword="null"/> nor as long as the
    /// <paramref name="imageSize"/> extent, or <paramref name="rectangle"/> reaches
    /// outside that extent.
    /// </exception>
    internal static PictureMap<T>? Within(T[]            plane,
                                          Extent16<ImagePixels> imageSize,
                                          FrameRectangle rectangle) {
        // A sheet without this plane yields no map instead of an error.
        if (plane is null) {
            return null;
        }

        // Both checks come before slicing, so every row span below stays inside the plane.
        Ensure.LengthEqual(plane, imageSize.X * imageSize.Y);
        if (!rectangle.LiesInside(imageSize)) {
            throw new ArgumentException(
                $"Map rectangle {rectangle} reaches outside its {imageSize.X}x{imageSize.Y} image.",
                nameof(rectangle));
        }

        var width  = rectangle.Size.X;
        var values = new T[width * rectangle.Size.Y];
        var any    = false;
        for (var row = 0; row < rectangle.Size.Y; row += 1) {
            // Row start in the sheet is (corner Y + row) × sheet width + corner X. With a 256-wide
            // sheet, corner (32,16) and row 2, that is 18 × 256 + 32 = 4640.
            var source = plane.AsSpan((rectangle.Corner.Y + row) * imageSize.X
                                    + rectangle.Corner.X,
                                      width);
            // Each row is still copied after a non-zero entry turns up, because the map needs
            // every row.
            any |= source.ContainsAnyExcept(default(T));
            source.CopyTo(values.AsSpan(row * width, width));
        }

        // A rectangle that holds only default(T) gives null, the same as a missing plane.
        return any
            ? new(rectangle.Size, values)
            : null;
    }

    /// <summary>
    /// Writes this map into the addressed <paramref name="plane"/> of a full
    /// sheet at <paramref name="rectangle"/> — the rectangle <see cref="Within"/>
    /// cut it from — placing the map's entries row for row inside the rectangle.
    /// </summary>
    /// <parameters>
    /// <params name="plane">
    /// The addressed plane to write into, as long as the <paramref
    /// name="imageSize"/> extent it represents.
    /// </params>
    /// <params name="imageSize">The extent of the sheet <paramref name="plane"/> represents.</params>
    /// <params name="rectangle">The rectangle this map was cut from.</params>
    /// </parameters>
    /// <exception cref="ArgumentException">
    /// This map's <see cref="Size"/> is not <paramref name="rectangle"/>'s
    /// extent, or that rectangle reaches outside <paramref name="imageSize"/>.
    /// </exception>
    internal void CopyTo(T[]            plane,
                         Extent16<ImagePixels> imageSize,
                         FrameRectangle rectangle) {
        Ensure.LengthEqual(Ensure.NotNull(plane),
                           imageSize.X * imageSize.Y);
        // The rectangle must match the map exactly. Nothing is clipped or scaled.
        if (rectangle.Size != this.Size) {
            throw new ArgumentException(
                $"A {this.Size.X}x{this.Size.Y} map is written to rectangle {rectangle} of another size.",
                nameof(rectangle));
        }
        if (!rectangle.LiesInside(imageSize)) {
            throw new ArgumentException(
                $"Map rectangle {rectangle} reaches outside its {imageSize.X}x{imageSize.Y} image.",
                nameof(rectangle));
        }

        var width = this.Size.X;
        for (var row = 0; row < this.Size.Y; row += 1) {
            // Whole rows are overwritten, zero entries included, so the map replaces everything
            // inside the rectangle.
            this.values.AsSpan(row * width, width)
                .CopyTo(plane.AsSpan((rectangle.Corner.Y + row) * imageSize.X
                                   + rectangle.Corner.X,
                                     width));
        }
    }

    /// <summary>Whether both maps are the same size with the same values.</summary>
    public bool Equals(PictureMap<T>? other)
        => ReferenceEquals(other, this)
        || (other is not null
         && other.Size == this.Size
         && other.values.AsSpan().SequenceEqual(this.values));

    /// <summary>Whether <paramref name="obj"/> is an equal map.</summary>
    public override bool Equals(object? obj)
        => obj is PictureMap<T> other
        && Equals(other);

    /// <summary>A value covering size and values.</summary>
    public override int GetHashCode()
        => this.hash;

    /// <summary>
    /// Computed once at construction. This holds only while the private array is never written
    /// after construction.
    /// </summary>
    readonly int hash = HashOf(size, values);

    static int HashOf(Extent16<ImagePixels> size, T[] values) {
        var hash = new HashCode();
        hash.Add(size);
        // Hashes the entries' raw bytes, which the unmanaged constraint permits, together with the
        // size. Two maps holding the same entries in different shapes therefore still differ.
        hash.AddBytes(MemoryMarshal.AsBytes(values.AsSpan()));
        return hash.ToHashCode();
    }
}
