/*
 * Writes a screen window into a fixed 36-word region at word 928 of a larger upload span. The
 * region is cleared first, so unused shapes and parameters read as zero. Its first row of four
 * words holds the shape count, first line and end line; each shape then takes two rows, so shape n
 * starts at word 4 × (1 + 2n). The region fits four shapes, and a fifth makes the slice throw.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

internal static class D3D11WindowPacking
{
    private const int RowWords = 4;

    private const int ShapeRows = 2;

    // Where the window's words start in the upload region.
    private const int UploadOffset = 928;

    internal const int Words = 36;

    private enum ShapeKind
    {
        Rectangle = 1,
        Oval = 2,
        Cone = 3
    }

    private static void Write(Span<uint> row, ShapeKind kind, params ReadOnlySpan<int> parameters)
    {
        // An eight-word row keeps word 0 for the kind, so at most seven parameters fit.
        if (parameters.Length >= row.Length)
            throw new ArgumentException($"A window shape holds at most {row.Length - 1} parameters.", nameof(parameters));
        row[0] = (uint)kind;
        for (var parameter = 0; parameter < parameters.Length; parameter++)
            row[1 + parameter] = (uint)parameters[parameter];
    }

    // The shape count, the window's first and end scanlines, then two rows per shape.
    internal static void Pack(Span<uint> data, ScreenWindow window)
    {
        _ = Ensure.NotNull(window, nameof(window));
        var upload = data.Slice(UploadOffset, Words);
        upload.Clear();
        var shapes = window.Shapes;
        upload[0] = (uint)shapes.Length;
        upload[1] = (uint)window.FirstLine;
        upload[2] = (uint)window.EndLine;
        for (var shape = 0; shape < shapes.Length; shape++)
        {
            var row = upload.Slice(RowWords * (1 + ShapeRows * shape), RowWords * ShapeRows);
            // Each kind lists its own parameter order; any other shape type throws rather than
            // being skipped.
            switch (shapes[shape])
            {
                case WindowRectangle rectangle:
                    Write(row, ShapeKind.Rectangle, rectangle.TopLeft.X, rectangle.TopLeft.Y,
                        rectangle.BottomRight.X, rectangle.BottomRight.Y, 0);
                    break;

                case WindowOval oval:
                    Write(row, ShapeKind.Oval, oval.CoreStart.X, oval.CoreStart.Y, oval.CoreWidth,
                        oval.Radii.X, oval.Radii.Y);
                    break;

                case WindowCone cone:
                    {
                        var first = cone.FirstEdgeDirection;
                        var second = cone.SecondEdgeDirection;
                        Write(row, ShapeKind.Cone, cone.Apex.X, cone.Apex.Y, first.Across, first.Down,
                            second.Across, second.Down, 0x4000);
                        break;
                    }

                default:
                    throw new NotSupportedException($"The backend cannot draw a {shapes[shape].GetType().Name} window shape.");
            }
        }
    }
}
