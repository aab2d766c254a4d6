/*
 * Blends the Torizo's body palette and its belly glow into one PictureShading. Show switches to a
 * look at once. FadeToward sets a target, and each Step advances a 13-step fade driven by a shared
 * counter. Once that counter passes 13, the target becomes the settled look and the fade is
 * cleared. The belly glow from ShowBellyGlow is laid on top unless the settled look is White, and
 * during a body fade it fades as well, starting from the step at which it joined.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Torizo.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;

internal sealed partial class TorizoColours : IStateGraphNode
{
    private TorizoLook settled = new(TorizoLookKind.BombStatue);
    private TorizoLook target = new(TorizoLookKind.BombStatue);
    /// <summary>
    /// When this is null or has moved zero steps, Shading shows the settled look alone, with no
    /// blend.
    /// </summary>
    private StepCountedFadeProgress? fade;
    private ColourEffectFrame? glow;
    /// <summary>
    /// The fade step at which the glow joined the current fade. The belly blend is measured from
    /// this step, so it does not jump straight to the body fade's level.
    /// </summary>
    private int? glowFadeFrom;

    internal PictureShading Shading
    {
        get
        {
            PictureShading shading = PictureShading.Shaded(TorizoShades.Shared);
            TorizoLook? active = this.fade is { Moved: > 0 } ? this.target : null;
            shading = active is {} look && this.fade is { } progress
                ? shading.With(new PictureShadeFade(
                    PictureShading.Shaded(TorizoShades.Body(this.settled)),
                    PictureShading.Shaded(TorizoShades.Body(look)),
                    new FadeLevel(progress.Moved, progress.Length)))
                : shading.With(TorizoShades.Body(this.settled));
            if (this.glow is not {} readyGlow || this.settled.Kind == TorizoLookKind.White)
            {
                return shading;
            }
            PictureShade ready = ColourEffectShades.Of(ColourEffectColours.TorizoBelly, readyGlow);
            return active is {} glowLook && this.fade is {} glowFade
                ? shading.With(new PictureShadeFade(
                    PictureShading.Shaded(ready),
                    PictureShading.Shaded(TorizoShades.GlowingBelly(glowLook)),
                    new FadeLevel(this.glowFadeFrom.HasValue ? glowFade.Since(this.glowFadeFrom.Value).Moved : 0,
                        this.glowFadeFrom.HasValue ? glowFade.Since(this.glowFadeFrom.Value).Length : glowFade.Length)))
                : shading.With(ready);
        }
    }

    internal void Show(TorizoLook look)
    {
        this.settled = look;
        this.fade = null;
        this.glowFadeFrom = null;
    }

    internal void ShowBellyGlow(ColourEffectFrame step)
    {
        this.glow = step;
        this.glowFadeFrom = null;
    }

    internal void FadeToward(TorizoLook look)
    {
        // A fade that has not moved yet is dropped so the new target starts fresh. A fade already
        // under way keeps its progress and only changes where it ends.
        if (this.fade is not { Moved: > 0 })
        {
            this.fade = null;
            this.glowFadeFrom = null;
        }
        this.target = look;
    }

    internal void Step(SharedFadeStepCount counter)
    {
        Ensure.NotNull(counter, nameof(counter));
        TorizoLook target = this.target;
        // Past 13 shared steps the fade is finished. The counter is reset for the next fade, and
        // if a fade was running, its target becomes the settled look.
        if (counter.Step > 13)
        {
            counter.Reset();
            if (this.fade is not null)
            {
                this.settled = target;
            }
            this.fade = null;
            this.glowFadeFrom = null;
            return;
        }
        int progressed = this.fade?.Moved ?? 0;
        this.fade = this.fade is { } progress ? progress.Then() : StepCountedFadeProgress.Started(13);
        if (this.glow is not null)
        {
            // ??= keeps the first recorded step, so later steps never move the glow's starting
            // point within one fade.
            this.glowFadeFrom ??= progressed;
        }
        counter.Advance();
    }
}
