using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A colour added across a whole image.
/// </summary>
public sealed partial record ScreenTintLayer(ShownColour Colour) : DisplayLayer;

/// <summary>
/// Where the active blend applies: a stretch of scanlines or the whole screen
/// (<see cref="Closed"/>), with at most four shapes.
/// </summary>
public sealed partial record ScreenWindow
{
    /// <summary>
    /// How many shapes a window register joins.
    /// </summary>
    public const int MaximumShapes = 4;

    private readonly WindowShape[] shapes;

    /// <summary>
    /// the window over the whole screen.
    /// </summary>
    public static ScreenWindow Closed { get; } = new([], firstLine: 0, endLine: 224);

    public ScreenWindow(ReadOnlySpan<WindowShape> shapes, int firstLine = 0, int endLine = 224)
    {
        if (shapes.Length > MaximumShapes)
        {
            throw new ArgumentException($"A screen window joins at most {MaximumShapes} shapes.", nameof(shapes));
        }

        foreach (var shape in shapes)
        {
            // Every shape is checked for null before any field is set.
            Ensure.NotNull(shape);
        }

        FirstLine = Ensure.BetweenInclusive(0, 224, firstLine);
        // EndLine may equal FirstLine but is never smaller than it.
        EndLine = Ensure.BetweenInclusive(FirstLine, 224, endLine);
        // The copy keeps later changes to the caller's memory out of the window.
        this.shapes = shapes.ToArray();
    }

    /// <summary>
    /// A screen window of one shape.
    /// </summary>
    public static ScreenWindow Of(WindowShape shape, int firstLine = 0, int endLine = 224)
    {
        // A local may be viewed as a one-element span: this keeps the one validating constructor
        // rather than growing a second way in.
        var single = shape;
        return new ScreenWindow(new ReadOnlySpan<WindowShape>(in single), firstLine, endLine);
    }

    public ReadOnlySpan<WindowShape> Shapes => shapes;

    public int FirstLine { get; }

    public int EndLine { get; }

    /// <summary>
    /// The array field alone would compare by reference, so shapes are compared element by element.
    /// </summary>
    public bool Equals(ScreenWindow? other)
        => other is not null
            && FirstLine == other.FirstLine
            && EndLine == other.EndLine
            && Shapes.SequenceEqual(other.Shapes);

    /// <summary>
    /// Windows equal by content share their first shape, so hashing only that one stays consistent
    /// with Equals.
    /// </summary>
    public override int GetHashCode()
        => HashCode.Combine(FirstLine, EndLine, shapes.Length == 0 ? null : shapes[0]);
}
