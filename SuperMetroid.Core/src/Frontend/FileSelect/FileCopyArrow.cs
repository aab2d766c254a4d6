/*
 * Describes the arrows of the file copy screen: four shapes, each keyed by a string, a placement
 * pairing a shape with a Y position, and a seven-step rotation cycle whose current step picks a
 * picture shade.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Frontend.FileSelect;

public enum FileCopyArrowShape
{
    ShortDown,
    ShortUp,
    LongDown,
    LongUp
}

internal static partial class FileCopyArrowShapeKeys
{
    /// <summary>
    /// Each shape's key string is spelled the same as its enum member.
    /// </summary>
    internal static InstalledKeys<FileCopyArrowShape> Installed { get; } =
        new InstalledKeys<FileCopyArrowShape>(
            new Dictionary<FileCopyArrowShape, string>
            {
                [FileCopyArrowShape.ShortDown] = "ShortDown",
                [FileCopyArrowShape.ShortUp] = "ShortUp",
                [FileCopyArrowShape.LongDown] = "LongDown",
                [FileCopyArrowShape.LongUp] = "LongUp"
            });
}

public readonly partial record struct FileCopyArrowPlacement(FileCopyArrowShape Shape, int Y);

public readonly partial record struct FileCopyArrowRotationStep
{
    private FileCopyArrowRotationStep(int step) => Step = step;

    public int Step { get; }

    /// <summary>
    /// Steps 0 to 6 are built once; the private constructor keeps outside code from making other
    /// step values.
    /// </summary>
    public static IReadOnlyList<FileCopyArrowRotationStep> All { get; } =
        new ReadOnlyCollection<FileCopyArrowRotationStep>(
        Enumerable.Range(0, 7)
            .Select(step => new FileCopyArrowRotationStep(step))
            .ToList());

    public static FileCopyArrowRotationStep Unrotated => All[0];

    /// <summary>
    /// Wraps around: from step 6, (6 + 1) % 7 = 0 returns Unrotated.
    /// </summary>
    public FileCopyArrowRotationStep Next => All[(Step + 1) % All.Count];
}

public static partial class FileCopyArrowShades
{
    /// <summary>
    /// The shade index equals the step number, 0 to 6.
    /// </summary>
    public static PictureShade Rotation(FileCopyArrowRotationStep step) =>
        new("FileCopyArrowRotation", step.Step);
}
