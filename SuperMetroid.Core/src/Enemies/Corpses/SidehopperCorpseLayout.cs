/*
 * Models a Sidehopper corpse as a closed record hierarchy whose members report drain progress,
 * choose a picture shading and hand back the next layout from DrainedOneStep. The shared
 * PlacedDead instance is already drained and rejects any further step.
 */
namespace SuperMetroid.Core.Enemies.Corpses;

public abstract partial record SidehopperCorpseLayout
{
    public static SidehopperCorpseLayout PlacedDead { get; } = new PlacedDeadSidehopper();

    /// <summary>
    /// Private protected keeps derived layouts inside this assembly, so the set of layouts stays
    /// closed.
    /// </summary>
    private protected SidehopperCorpseLayout() { }

    internal abstract bool IsDrained { get; }
    internal abstract bool HasBegunDraining { get; }
    internal abstract Assets.PictureShading Shading { get; }

    /// <summary>
    /// Shown implementations return a new layout instead of changing this one, or throw when
    /// nothing is left to drain.
    /// </summary>
    internal abstract SidehopperCorpseLayout DrainedOneStep();

    [StateGraph]
    private sealed partial record PlacedDeadSidehopper : SidehopperCorpseLayout
    {
        /// <summary>
        /// A corpse placed dead starts fully drained, so callers must check IsDrained before asking
        /// for another drain step.
        /// </summary>
        internal override bool IsDrained => true;
        internal override bool HasBegunDraining => true;
        internal override Assets.PictureShading Shading => Artwork.TourianCorpseShades.InDrainedColours;

        internal override SidehopperCorpseLayout DrainedOneStep()
            => throw new InvalidOperationException("A Sidehopper corpse placed already dead never drains.");
    }
}
