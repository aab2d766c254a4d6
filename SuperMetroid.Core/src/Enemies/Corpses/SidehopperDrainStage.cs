/*
 * Models a Sidehopper's drain as stages 0 to 8, kept in that range by the private constructor and
 * by Next stopping at Drained; SidehopperVictim shows stages 0 and 1 in Baby Metroid target
 * colours and stages 2 to 8 with a numbered drain shade.
 */
namespace SuperMetroid.Core.Enemies.Corpses;

public readonly partial record struct SidehopperDrainStage
{
    private SidehopperDrainStage(int stage) => Stage = stage;

    public int Stage { get; }

    public static SidehopperDrainStage Untouched { get; } = new(0);
    public static SidehopperDrainStage LatchedOn { get; } = new(1);
    public static SidehopperDrainStage Drained { get; } = new(8);

    internal bool HasBegun => this != Untouched;
    internal bool IsDrained => this == Drained;
    internal bool IsShaded => Stage > LatchedOn.Stage;

    /// <summary>
    /// Stage 2 maps to step 0 and Drained (8) to step 6.
    /// </summary>
    internal int ShadeStep
        => IsShaded ? Stage - LatchedOn.Stage - 1 : throw new InvalidOperationException($"Drain stage {Stage} shows the colours of the Baby Metroid's room entry.");

    internal SidehopperDrainStage Next => IsDrained ? throw new InvalidOperationException("A drained Sidehopper drains no further.") : new(Stage + 1);

    /// <summary>
    /// Range starts at 2 with count 7, listing stages 2 through 8, the ones ShadeStep accepts.
    /// </summary>
    internal static IReadOnlyList<SidehopperDrainStage> Shaded { get; } = [.. Enumerable.Range(LatchedOn.Stage + 1, Drained.Stage - LatchedOn.Stage).Select(stage => new SidehopperDrainStage(stage))];
}

[StateGraph]
public sealed partial record SidehopperVictim(SidehopperDrainStage Stage) : SidehopperCorpseLayout
{
    internal override bool IsDrained => Stage.IsDrained;
    internal override bool HasBegunDraining => Stage.HasBegun;
    internal override Assets.PictureShading Shading
        => Stage.IsShaded ? Assets.PictureShading.Shaded(Artwork.TourianCorpseShades.SidehopperDrain(Stage)) : Artwork.TourianCorpseShades.InBabyMetroidTargetColours;
    /// <summary>
    /// Throws once Drained, since Next does.
    /// </summary>
    internal override SidehopperCorpseLayout DrainedOneStep() => this with { Stage = Stage.Next };
}
