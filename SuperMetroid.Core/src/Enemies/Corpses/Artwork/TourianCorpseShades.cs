/*
 * Supplies named picture shades for Tourian corpses: one per Sidehopper drain step, plus fixed
 * step-zero shades for Baby Metroid target colours and the drained look, each wrapped as a
 * shading.
 */
namespace SuperMetroid.Core.Enemies.Corpses.Artwork;

internal static partial class TourianCorpseShades
{
    internal const string SidehopperDrainEffect = "dead-sidehopper-drain";
    /// <summary>
    /// The effect name stays fixed; only the step, taken from the stage's ShadeStep, varies.
    /// </summary>
    internal static Assets.PictureShade SidehopperDrain(SidehopperDrainStage stage)
        => new(SidehopperDrainEffect, stage.ShadeStep);

    internal static Assets.PictureShade BabyMetroidTargets { get; } = new("shitroid-targets", 0);
    internal static Assets.PictureShading InBabyMetroidTargetColours { get; } = Assets.PictureShading.Shaded(BabyMetroidTargets);
    internal static Assets.PictureShade Drained { get; } = new("tourian-corpse-drained", 0);
    internal static Assets.PictureShading InDrainedColours { get; } = Assets.PictureShading.Shaded(Drained);
}
